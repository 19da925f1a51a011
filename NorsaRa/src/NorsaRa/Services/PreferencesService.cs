/*
 * Persists small user settings in the app's default SharedPreferences: the last charge amount, the
 * auto-login flag, the login password, a per-install UUID and one agreement version per operator.
 * Each setter opens an editor, writes one key and calls Apply, which saves asynchronously. The
 * password is encrypted through SecureKeyStore under the LOGIN_PREF alias before it is stored and
 * decrypted on read. If decryption fails, the error is logged and an empty string is returned.
 * PreferencesClear removes a fixed list of keys that leaves out USER_AGENT_UUID, so the generated
 * identifier survives a clear.
 */
using Android.Content;
using AndroidX.Preference;
using BRIVAREN.Util;
using NorsaRa.Platform.Cryptography;
using System;

namespace NorsaRa.Services
{
    class PreferencesService
    {
        /// <summary>
        /// Default preference store for the given context; every getter and setter reads or writes
        /// through it.
        /// </summary>
        ISharedPreferences Prefs_;

        /// <summary>
        /// Kept only so that Encrypt and Decrypt can build a SecureKeyStore.
        /// </summary>
        Context Context_;
        private static readonly string TAG = "PreferencesService";

        // キー
        const string LAST_CHARGE_AMOUNT = "LAST_CHARGE_AMOUNT";
        const string IS_AUTO_LOGIN = "IS_AUTO_LOGIN";
        const string LOGIN_PASSWORD = "LOGIN_PASSWORD";
        const string USER_AGENT_UUID = "USER_AGENT_UUID";
        // ポイント利用規約同意書バージョン
        const string POINT_ODAKYU_AGREEMENT_VERSION = "POINT_ODAKYU_AGREEMENT_VERSION";
        const string POINT_TOBU_AGREEMENT_VERSION = "POINT_TOBU_AGREEMENT_VERSION";
        const string POINT_KEIKYU_AGREEMENT_VERSION = "POINT_KEIKYU_AGREEMENT_VERSION";
        const string POINT_SEIBU_AGREEMENT_VERSION = "POINT_SEIBU_AGREEMENT_VERSION";
        const string POINT_METRO_AGREEMENT_VERSION = "POINT_METRO_AGREEMENT_VERSION";
        const string POINT_KEIO_AGREEMENT_VERSION = "POINT_KEIO_AGREEMENT_VERSION";

        /// <summary>
        /// Used as the SecureKeyStore key alias in Encrypt and Decrypt and also removed as a
        /// preference key in PreferencesClear.
        /// </summary>
        const string LOGIN_PREF = "LoginPref";

        public PreferencesService(Context context)
        {
            Prefs_ = PreferenceManager.GetDefaultSharedPreferences(context);
            Context_ = context;
        }

        /// <summary>
        /// Parameterless form that falls back to the application context, so it can be created
        /// where no activity context is at hand.
        /// </summary>
        public PreferencesService()
        {
            Prefs_ = PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context);
            Context_ = Android.App.Application.Context;
        }

        /// <summary>
        /// 前回ポイント金額を退避
        /// </summary>
        /// <param name="amount"></param>
        public void SetLastChargeAmount(int amount)
        {
            var editor = Prefs_.Edit();
            editor.PutInt(LAST_CHARGE_AMOUNT, amount);
            editor.Apply();
        }

        /// <summary>
        /// 前回ポイント金額を取得
        /// </summary>
        /// <returns></returns>
        public int GetLastChargeAmount()
        {
            // A device that has never saved an amount gets 1000.
            return Prefs_.GetInt(LAST_CHARGE_AMOUNT, 1000);
        }

        /// <summary>
        /// 自動ログインON/OFF設定
        /// </summary>
        /// <param name="isAutoLogin"></param>
        public void SetIsAutoLogin(bool isAutoLogin)
        {
            var editor = Prefs_.Edit();
            editor.PutBoolean(IS_AUTO_LOGIN, isAutoLogin);
            editor.Apply();
        }

        /// <summary>
        /// 自動ログインON/OFF設定の取得
        /// </summary>
        /// <returns></returns>
        public bool GetIsAutoLogin()
        {
            // Auto-login is off until SetIsAutoLogin(true) has been called.
            return Prefs_.GetBoolean(IS_AUTO_LOGIN, false);
        }

        /// <summary>
        /// ログインパスワード自動ログイン
        /// 暗号化して保持
        /// </summary>
        /// <param name="loginPassword"></param>
        public void SetLoginPassword(string loginPassword)
        {
            var editor = Prefs_.Edit();
            // Only the ciphertext is written; the plain password never reaches the preference
            // file.
            var encryptedPass = Encrypt(loginPassword);
            editor.PutString(LOGIN_PASSWORD, encryptedPass);
            editor.Apply();
        }

        /// <summary>
        /// ログインパスワード自動ログイン取得
        /// 復号してから返す
        /// </summary>
        /// <returns></returns>
        public string GetLoginPassword()
        {
            var encryptedPass = Prefs_.GetString(LOGIN_PASSWORD, "");
            // A missing or empty entry is returned without calling Decrypt, so a first run yields
            // "" rather than an exception.
            if (string.IsNullOrEmpty(encryptedPass))
            {
                return encryptedPass;
            }

            try
            {
                // SecureKeyStore can throw here, for example when the stored text no longer
                // decrypts under the current key.
                return Decrypt(encryptedPass);
            }
            catch (Exception ex)
            {
                BRIVARENStandardLoggerUtil.Warn(TAG, ex.StackTrace);
                // Any failure is treated the same as no saved password, so callers receive "" and
                // never see the exception.
                return "";
            }

        }

        /// <summary>
        /// UUIDを取得する
        /// </summary>
        /// <returns></returns>
        public string GetUserAgentUUID()
        {
            var userAgentUUID = Prefs_.GetString(USER_AGENT_UUID, "");
            // The UUID is created lazily on first read and then stays stable, because
            // PreferencesClear does not remove it.
            if (string.IsNullOrEmpty(userAgentUUID))
            {
                userAgentUUID = System.Guid.NewGuid().ToString();
                var editor = Prefs_.Edit();
                editor.PutString(USER_AGENT_UUID, userAgentUUID);
                editor.Apply();
            }
            return userAgentUUID;
        }

        /// <summary>
        /// ポイント利用規約の同意書バージョンを保存
        /// </summary>
        /// <param name="version"></param>
        public void SetPointOdakyuAgreementVersion(int version)
        {
            var editor = Prefs_.Edit();
            editor.PutInt(POINT_ODAKYU_AGREEMENT_VERSION, version);
            editor.Apply();
        }

        /// <summary>
        /// ポイント利用規約の同意書バージョンを取得
        /// </summary>
        /// <returns></returns>
        public int GetPointOdakyuAgreementVersion()
        {
            // Each agreement-version getter returns 0 when nothing has been stored for that
            // operator.
            return Prefs_.GetInt(POINT_ODAKYU_AGREEMENT_VERSION, 0);
        }


        public void SetPointTobuAgreementVersion(int version)
        {
            var editor = Prefs_.Edit();
            editor.PutInt(POINT_TOBU_AGREEMENT_VERSION, version);
            editor.Apply();
        }

        public int GetPointTobuAgreementVersion()
        {
            return Prefs_.GetInt(POINT_TOBU_AGREEMENT_VERSION, 0);
        }

        public void SetPointKeikyuAgreementVersion(int version)
        {
            var editor = Prefs_.Edit();
            editor.PutInt(POINT_KEIKYU_AGREEMENT_VERSION, version);
            editor.Apply();
        }

        public int GetPointKeikyuAgreementVersion()
        {
            return Prefs_.GetInt(POINT_KEIKYU_AGREEMENT_VERSION, 0);
        }

        public void SetPointSeibuAgreementVersion(int version)
        {
            var editor = Prefs_.Edit();
            editor.PutInt(POINT_SEIBU_AGREEMENT_VERSION, version);
            editor.Apply();
        }

        public int GetPointSeibuAgreementVersion()
        {
            return Prefs_.GetInt(POINT_SEIBU_AGREEMENT_VERSION, 0);
        }

        public void SetPointMetroAgreementVersion(int version)
        {
            var editor = Prefs_.Edit();
            editor.PutInt(POINT_METRO_AGREEMENT_VERSION, version);
            editor.Apply();
        }

        public int GetPointMetroAgreementVersion()
        {
            return Prefs_.GetInt(POINT_METRO_AGREEMENT_VERSION, 0);
        }

        public void SetPointKeioAgreementVersion(int version)
        {
            var editor = Prefs_.Edit();
            editor.PutInt(POINT_KEIO_AGREEMENT_VERSION, version);
            editor.Apply();
        }

        public int GetPointKeioAgreementVersion()
        {
            return Prefs_.GetInt(POINT_KEIO_AGREEMENT_VERSION, 0);
        }

        /// <summary>
        /// Preferences に保存されている内容を全削除する
        /// </summary>
        public void PreferencesClear()
        {
            var editor = Prefs_.Edit();

            // USER_AGENT_UUID is not in this list, so the UUID is kept after a clear.
            editor.Remove(LAST_CHARGE_AMOUNT);
            editor.Remove(IS_AUTO_LOGIN);
            editor.Remove(LOGIN_PASSWORD);
            editor.Remove(LOGIN_PREF);

            editor.Remove(POINT_ODAKYU_AGREEMENT_VERSION);
            editor.Remove(POINT_TOBU_AGREEMENT_VERSION);
            editor.Remove(POINT_KEIKYU_AGREEMENT_VERSION);
            editor.Remove(POINT_SEIBU_AGREEMENT_VERSION);
            editor.Remove(POINT_METRO_AGREEMENT_VERSION);
            editor.Remove(POINT_KEIO_AGREEMENT_VERSION);

            editor.Apply();
        }

        /// <summary>
        /// ログインパスワードをSecureKeyStoreで暗号化する
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        string Encrypt(string data)
        {
            // A new SecureKeyStore is built on every call, and PrepareKey runs under the same
            // alias before Encrypt so that Decrypt works with the same alias.
            SecureKeyStore secureKeyStore = new SecureKeyStore(Context_);
            secureKeyStore.PrepareKey(LOGIN_PREF);

            var crypto = secureKeyStore.Encrypt(LOGIN_PREF, data);
            return crypto;
        }

        /// <summary>
        /// ログインパスワードをSecureKeyStoreで復号する
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        string Decrypt(string data)
        {
            SecureKeyStore secureKeyStore = new SecureKeyStore(Context_);
            // Must use the same alias as Encrypt, or the stored text cannot be turned back into
            // the password.
            secureKeyStore.PrepareKey(LOGIN_PREF);

            var plain = secureKeyStore.Decrypt(LOGIN_PREF, data);
            return plain;
        }
    }
}
