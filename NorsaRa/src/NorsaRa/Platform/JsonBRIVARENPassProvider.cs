/*
 * Keeps the passes in Wallet.json under the app's private files directory. Each call builds a
 * fresh JsonWallet on that path and loads it, so no wallet state lives in this class between
 * calls. Adding a pass is a load, append and save sequence on that file.
 */
using Android.App;
using BRIVAREN.Interfaces;
using BRIVAREN.Models.BRIVAREN;
using System;
using System.IO;
using System.Threading.Tasks;

namespace NorsaRa.Platform
{
    public class JsonBRIVARENPassProvider : IPASMOPassProvider
    {
        public async Task<Wallet> GetBRIVARENPassListAsync()
        {
            string walletjsonPath = Path.Combine(Application.Context.FilesDir.AbsolutePath, "Wallet.json");
            var jsonWallet = new JsonWallet(walletjsonPath);
            await jsonWallet.LoadAsync();
            return jsonWallet;
        }

        public async Task AddBRIVARENPassAsync(IPASMOPass brivarenPass)
        {
            string walletjsonPath = Path.Combine(Application.Context.FilesDir.AbsolutePath, "Wallet.json");
            var jsonWallet = new JsonWallet(walletjsonPath);
            await jsonWallet.LoadAsync();
            jsonWallet.BrivarenPasses.Add(brivarenPass);
            await jsonWallet.SaveAsync();
        }
    }

}
