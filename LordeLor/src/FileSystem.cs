/*
 * Stages file bytes per idm in an in-memory dictionary through Save, and writes them to disk under
 * the cache folder only when Commit is called for that idm. Restore reads the staged bytes first
 * and falls back to the committed file on disk. IsSaved checks only the memory layer and
 * IsCommitted only the disk layer. Erase and DeleteUncommitedFiles both drop an idm's staged
 * entries, but only Erase also removes its directory. On-disk paths take the form
 * cacheFolder/idm/fileName.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace LordeLor
{
    public class FileSystem
    {
        private ISpecialFolderPathService FolderPathService { get; set; }
        /// <summary>
        /// Staged contents keyed by idm and file name. Entries are kept after Commit, so a later
        /// Restore still returns the staged bytes instead of re-reading the disk.
        /// </summary>
        private Dictionary<Key, byte[]> LocalFileSystem { get; } = new Dictionary<Key, byte[]>();

        public FileSystem()
        {
            // Resolves the folder service through the Xamarin.Forms DependencyService, so an
            // implementation must be registered there before this constructor runs.
            FolderPathService = Xamarin.Forms.DependencyService.Get<ISpecialFolderPathService>();
        }

        public FileSystem(ISpecialFolderPathService folderPathService)
        {
            FolderPathService = folderPathService;
        }

        public void Save(byte[] data, string fileName, string idm)
        {
            Validator.ValidateFileName(fileName);
            // Saving the same name for the same idm replaces the earlier bytes. Nothing reaches
            // the disk until Commit.
            LocalFileSystem[new Key(idm, fileName)] = data;
        }

        public byte[] Restore(string fileName, string idm)
        {
            Validator.ValidateFileName(fileName);
            byte[] data;
            if (LocalFileSystem.TryGetValue(new Key(idm, fileName), out data))
            {
                return data;
            }
            else
            {
                // Not staged, so the committed copy is tried. If neither layer has the file, a
                // MesiaIOError is raised.
                var path = commitPath(fileName, idm);
                if (File.Exists(path))
                {
                    data = File.ReadAllBytes(path);
                    return data;
                }
                else
                {
                    throw new MesiaIOError(_1_IOError._1_1_1_FileExist);
                }
            }
        }

        public void Commit(string idm)
        {
            try
            {
                var directory = commitDirectory(idm);
                if (!Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }
                // ToList snapshots the entries that belong to this idm before any writes start.
                // Each file is overwritten or created in full by FileMode.Create.
                LocalFileSystem.Where(kvp => kvp.Key.IDm.Equals(idm)).ToList().ForEach(kvp =>
                {
                    string filePath = commitPath(kvp.Key.FileName, kvp.Key.IDm);
                    try
                    {
                        using (var fs = new FileStream(filePath, FileMode.Create))
                        {
                            fs.Write(kvp.Value, 0, kvp.Value.Length);
                        }
                    }
                    catch (System.Exception)
                    {
                        // Turns any write failure into the library's general read/write error,
                        // which then stops the ForEach.
                        throw new MesiaIOError(_1_IOError._1_0_1_GeneralReadWrite);
                    }
                });
            }
            catch (MesiaIOError)
            {
                // Lets the already converted error from the inner lambda pass through unchanged,
                // so that only other failures, such as directory creation, get wrapped below.
                throw;
            }
            catch (System.Exception)
            {
                throw new MesiaIOError(_1_IOError._1_0_1_GeneralReadWrite);
            }
        }

        public void Erase(string idm)
        {
            // ToList is needed because removing from the dictionary while it is being enumerated
            // would throw.
            LocalFileSystem.Where(kvp => kvp.Key.IDm.Equals(idm)).ToList().ForEach(kvp =>
            {
                LocalFileSystem.Remove(kvp.Key);
            });
            try
            {
                var directory = commitDirectory(idm);
                if (Directory.Exists(directory))
                {
                    // Deletes recursively. Any failure here is swallowed, so Erase returns
                    // normally even if committed files remain.
                    Directory.Delete(directory, true);
                }
            }
            catch (System.Exception)
            {
            }
        }

        public void DeleteFile(string fileName, string idm)
        {
            try
            {
                LocalFileSystem.Remove(new Key(idm, fileName));
                if (IsCommitted(fileName, idm))
                {
                    File.Delete(commitPath(fileName, idm));
                }
            }
            catch (System.Exception)
            {
                // Removing a missing key or a missing file is not an error; only exceptions from
                // the delete itself become a MesiaIOError.
                throw new MesiaIOError(_1_IOError._1_0_1_GeneralReadWrite);
            }
        }

        /// <summary>
        /// Drops only the staged bytes for the idm. Committed files on disk stay in place and
        /// remain readable through Restore.
        /// </summary>
        public void DeleteUncommitedFiles(string idm)
        {
            LocalFileSystem.Where(kvp => kvp.Key.IDm.Equals(idm)).ToList().ForEach(kvp =>
            {
                LocalFileSystem.Remove(kvp.Key);
            });
        }

        public bool IsSaved(string fileName, string idm)
        {
            return LocalFileSystem.ContainsKey(new Key(idm, fileName));
        }

        public bool IsCommitted(string fileName, string idm)
        {
            return File.Exists(commitPath(fileName, idm));
        }

        private string commitDirectory(string idm)
        {
            // For example, CacheFolderPath "/cache" and idm "A1" give "/cache/A1", and commitPath
            // with "f.bin" gives "/cache/A1/f.bin".
            return Path.Combine(FolderPathService.CacheFolderPath, idm);
        }

        private string commitPath(string fileName, string idm)
        {
            return Path.Combine(commitDirectory(idm), fileName);
        }

        internal struct Key
        {
            public string IDm { get; private set; }
            public string FileName { get; private set; }

            public override bool Equals(object obj)
            {
                return this.GetHashCode() == obj.GetHashCode();
            }
            public override int GetHashCode()
            {
                // Hashes the two parts joined by a tab, so ("A", "B") hashes the string "A\tB".
                return (IDm + "\t" + FileName).GetHashCode();
            }
            public Key(string idm, string fileName)
            {
                IDm = idm;
                FileName = fileName;
            }
        }
    }
}
