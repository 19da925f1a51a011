/*
 * Keeps notices in a local Realm database, and every method opens an instance with the same
 * configuration at schema version 23. Saving merges an incoming list: the read and pop-up flags
 * already stored under a matching ID are copied onto each new item before it is upserted. A second
 * write then removes stored notices whose IDs are absent from the list. The other methods load
 * every notice or one by ID, or change a single flag inside a write transaction.
 */
using System.Collections.Generic;
using System.Linq;
using BRIVAREN.Models;
using Realms;

namespace NorsaRa.Services;

public class NoticeListService : INoticeListService
{
    public NoticeListService() { }

    public void SaveNoticeListByRealm(List<Notice> noticeList)
    {
        var config = new RealmConfiguration()
        {
            SchemaVersion = 23
        };
        var realm = Realm.GetInstance(config);

        realm.Write(() =>
        {
            foreach (var item in noticeList)
            {
                // Copying the stored flags onto the incoming item stops the upsert below from
                // replacing them with the incoming values.
                var notice = realm.Find<Notice>(item.ID);
                if (notice != null)
                {
                    item.IsRead = notice.IsRead;
                    item.PopsUpNextTime = notice.PopsUpNextTime;
                }

                realm.Add(item, update: true);
            }
        });

        // Delete all notices that no longer exist
        var deleteNoties = realm.All<Notice>().AsRealmCollection().Except(noticeList, new NoticeComparer());
        // The IDs are collected into a list before the write, so removal does not run while the
        // query over stored notices is still being enumerated.
        var deleteIdList = deleteNoties.Select(arg => arg.ID).ToList();

        realm.Write(() =>
        {
            foreach (var deleteID in deleteIdList)
            {
                var notie = realm.Find<Notice>(deleteID);
                realm.Remove(notie);
            }
        });
    }

    public List<Notice> LoadNoticeListByRealm()
    {
        var config = new RealmConfiguration()
        {
            SchemaVersion = 23
        };
        var realm = Realm.GetInstance(config);

        var noticeList = new List<Notice>();
        // The returned items are objects managed by this Realm instance, not detached copies.
        foreach (var item in realm.All<Notice>().AsRealmCollection())
        {
            noticeList.Add(item);
        }

        return noticeList;
    }

    public void UpdateNoticeIsRead(string id, bool isRead)
    {
        var config = new RealmConfiguration()
        {
            SchemaVersion = 23
        };
        var realm = Realm.GetInstance(config);

        var notice = realm.Find<Notice>(id);

        realm.Write(() =>
        {
            notice!.IsRead = isRead;
        });
    }

    public void UpdateNoticePopsUpNextTime(string id, bool popsUpNextTime)
    {
        var config = new RealmConfiguration()
        {
            SchemaVersion = 23
        };
        var realm = Realm.GetInstance(config);

        var notice = realm.Find<Notice>(id);

        realm.Write(() =>
        {
            notice!.PopsUpNextTime = popsUpNextTime;
        });
    }

    public Notice LoadNoticeByRealm(string id)
    {
        var config = new RealmConfiguration()
        {
            SchemaVersion = 23
        };
        var realm = Realm.GetInstance(config);

        return realm.Find<Notice>(id);
    }

    /// <summary>
    /// Matches notices by ID alone. For example, with A, B and C stored and a list of A and C, only
    /// B is deleted. Because every hash is 0, Except compares each pair through Equals.
    /// </summary>
    private class NoticeComparer : IEqualityComparer<Notice>
    {
        public bool Equals(Notice x, Notice y)
        {
            return x.ID == y.ID;
        }

        public int GetHashCode(Notice obj)
        {
            return 0;
        }
    }
}
