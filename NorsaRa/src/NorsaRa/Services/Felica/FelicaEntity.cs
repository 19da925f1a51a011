/*
 * Packs and unpacks fixed-width integer fields in byte arrays bit by bit, most significant bit
 * first, and uses that to map a 16-byte block to and from an express-ticket record that keeps only
 * a green-car flag. BitReader and BitWriter each wrap a caller-owned array and a bit cursor. Every
 * Read or Write advances the cursor, so fields must be read in the same order and widths they were
 * written. FelicaServiceConnection is a process-wide singleton that binds an Android service,
 * publishes the bound service object to MFCService.Instance.Felica and signals completion through
 * ConnectCompletionSource. Context must be set before Connect or Disconnect is called.
 */
using System;
using System.Text;
using Android.Content;
using Android.OS;
using Com.Torvaria.Mfc;
using System.Threading.Tasks;


namespace NorsaRa.Services.Felica
{
    /// <summary>
    /// Bit単位でデータを読み込むクラス。
    /// byte[] -> int 変換用
    /// </summary>
    public class BitReader
    {
        /// <summary>
        /// データ部
        /// </summary>
        private byte[] _data;

        /// <summary>
        /// カレント位置
        /// </summary>
        public int Current { get; private set; }

        /// <summary>
        /// カレント位置の設定
        /// </summary>
        /// <param name="pos">設定位置</param>
        public void Seek(int pos = 0)
        {
            // The end position (length × 8) is accepted so the cursor can sit just past the last
            // bit; any Read or Write from there throws, because it needs at least one bit.
            if (pos < 0 || pos > _data.Length * 8)
            {
                throw new IndexOutOfRangeException(string.Format("Index out of range (pos:{0}, data.length:{1})", pos, _data.Length));
            }

            Current = pos;
        }

        /// <summary>
        /// 指定のbit分読み込む
        /// </summary>
        /// <param name="bits">1-32</param>
        /// <returns>値</returns>
        public int Read(int bits)
        {
            if (bits <= 0 || bits > 32)
            {
                throw new ArgumentException(string.Format("Invaid argument (bits:{0})", bits));
            }

            // The whole request is checked up front, so a call that throws leaves Current
            // unchanged.
            if (bits + Current > _data.Length * 8)
            {
                throw new IndexOutOfRangeException(string.Format("Index out of range (bits:{0}, current:{1}, data.length:{2})", bits, Current, _data.Length));
            }

            int rest = bits;
            int ret = 0;
            // Each pass copies the part of the field that fits in the current byte, high bits
            // first, and appends it below the bits gathered so far. Example with data {0xAB, 0xCD}
            // after reading 4 bits: Read(8) first takes the low nibble 0xB of byte 0 (shift 0),
            // then the high nibble 0xC of byte 1 (shift 4), giving 0xBC.
            while (rest > 0)
            {
                int index = Current / 8;
                int localPos = Current % 8;

                int copyBitLen = Math.Min(8 - localPos, rest);
                // shiftLen drops the bits that lie to the right of the wanted run within the byte.
                int shiftLen = 8 - (localPos + copyBitLen);
                int maskBase = ((1 << copyBitLen) - 1) & 0xFF;
                int maskedValue = ((_data[index] >> shiftLen) & maskBase);

                ret <<= copyBitLen;
                ret |= maskedValue;

                rest -= copyBitLen;
                Current += copyBitLen;
            }

            // A 32-bit read whose first bit is 1 comes back negative, because the value then fills
            // the whole int.
            return ret;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="data">初期化値</param>
        public BitReader(byte[] data)
        {
            // The array is kept by reference, not copied.
            _data = data;
            Current = 0;
        }
    }

    /// <summary>
    /// Bit単位でデータを書き込むクラス。
    /// int -> byte[] 変換用
    /// </summary>
    public class BitWriter
    {
        /// <summary>
        /// データ部
        /// </summary>
        private byte[] _data;

        /// <summary>
        /// カレント位置
        /// </summary>
        public int Current { get; private set; }

        /// <summary>
        /// カレント位置の設定
        /// </summary>
        /// <param name="pos">設定位置</param>
        public void Seek(int pos = 0)
        {
            if (pos < 0 || pos > _data.Length * 8)
            {
                throw new IndexOutOfRangeException(string.Format("Index out of range (pos:{0}, data.length:{1})", pos, _data.Length));
            }

            Current = pos;
        }

        /// <summary>
        /// 指定のbit書き込む
        /// </summary>
        /// <param name="data">値</param>
        /// <param name="bits">bit数</param>
        public void Write(int data, int bits)
        {
            if (bits <= 0 || bits > 32)
            {
                throw new ArgumentException(string.Format("Invaid argument (bits:{0})", bits));
            }

            if (bits + Current > _data.Length * 8)
            {
                throw new IndexOutOfRangeException(string.Format("Index out of range (bits:{0}, current:{1}, data.length:{2})", bits, Current, _data.Length));
            }

            int rest = bits;
            while (rest > 0)
            {
                int index = Current / 8;
                int localPos = Current % 8;

                int copyBitLen = Math.Min(8 - localPos, rest);
                int shiftLen = 8 - (localPos + copyBitLen);
                int maskBase = ((1 << copyBitLen) - 1) & 0xFF;
                // Takes the highest still-unwritten bits of data first, and bits of data above the
                // requested width are ignored. Example: Write(5, 3) at Current 6 puts binary 10 in
                // the two low bits of byte 0, then 1 in the top bit of byte 1.
                int maskedValue = ((data >> (rest - copyBitLen)) & maskBase);

                // Only the target bits of the byte are cleared before the new ones are OR-ed in,
                // so neighbouring bits already in the array are kept.
                _data[index] &= (byte)((maskBase << shiftLen) ^ 0xFF);
                _data[index] |= (byte)(((maskedValue & maskBase) << shiftLen));

                rest -= copyBitLen;
                Current += copyBitLen;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="data">初期化値</param>
        public BitWriter(byte[] data)
        {
            // Writes go straight into the caller's array; there is no separate buffer to flush.
            _data = data;
            Current = 0;
        }
    }

    /// <summary>
    /// The 16-byte block holds seven 16-bit fields followed by fields of 5, 6, 1, 2, 1 and 1 bits,
    /// and the green flag is the very last bit.
    /// </summary>
    public struct ExpressTicketInfo
    {
       
       /// <summary>
       /// 入鋏（グリーン券使用）
       /// </summary>
        public bool IsGreen { get; set; }

        /// <summary>
        /// 文字列変換
        /// </summary>
        /// <returns></returns>
        public String ToString()
        {
            var ret = new StringBuilder();
            ret.AppendFormat("入鋏（グリーン券使用）:{0}", IsGreen);
            return ret.ToString();
        }

        /// <summary>
        /// バイト列変換
        /// </summary>
        /// <returns>16バイトのデータ</returns>
        public byte[] Store()
        {
            // A new array starts zeroed, and the writes below fill it exactly: 7×16 + 5 + 6 + 1 +
            // 2 + 1 + 1 = 128 bits.
            var ret = new byte[16];

            var writer = new BitWriter(ret);
            // Every field except the last is written as zero, so the lowest bit of byte 15 is the
            // only bit that can be set.
            writer.Write(0, 16);
            writer.Write(0, 16);
            writer.Write(0, 16);
            writer.Write(0, 16);
            writer.Write(0, 16);
            writer.Write(0, 16);
            writer.Write(0, 16);
            writer.Write(0, 5);
            writer.Write(0, 6);
            writer.Write(0, 1);
            writer.Write(0, 2);
            writer.Write(0, 1);
            writer.Write(IsGreen ? 1 : 0, 1);

            return ret;
        }

        /// <summary>
        /// 解析
        /// </summary>
        /// <param name="data">パース対象</param>
        public static ExpressTicketInfo Parse(byte[] data)
        {
            // data must hold at least 16 bytes or the reads throw IndexOutOfRangeException, and
            // any extra bytes are ignored. The earlier fields are read only to move the cursor to
            // the last bit, and their values are discarded.
            var reader = new BitReader(data);
            var v0 = reader.Read(16);
            var v1 = reader.Read(16);
            var v2 = reader.Read(16);
            var v3 = reader.Read(16);
            var v4 = reader.Read(16);
            var v5 = reader.Read(16);
            var v6 = reader.Read(16);
            var v7val1 = reader.Read(5);
            var v7val2 = reader.Read(6);
            var v7val3 = reader.Read(1);
            var v7val4 = reader.Read(2);
            var v7val5 = reader.Read(1);
            var v7val6 = reader.Read(1);

            // IsGreen is true only when that final bit is 1.
            return new ExpressTicketInfo { IsGreen = v7val6 == 1 };
        }
    }


    /// <summary>
    /// Implements IServiceConnection so that Android calls back into this object when the binding
    /// completes or is lost.
    /// </summary>
    public class FelicaServiceConnection : Java.Lang.Object, IServiceConnection
    {
        /// <summary>
        /// FelicaServiceConnection インスタンス
        /// </summary>
        public static FelicaServiceConnection Instance { get; } = new FelicaServiceConnection();

        /// <summary>
        /// コンテキスト
        /// </summary>
        public Context Context { get; set; }

        /// <summary>
        /// サービスコネクトのフラグ
        /// </summary>
        private bool Connected { get; set; }

        /// <summary>
        /// サービス接続完了通知
        /// </summary>
        public TaskCompletionSource<object> ConnectCompletionSource { get; private set; }

        /// <summary>
        /// サービス接続
        /// </summary>
        public void Connect()
        {
            // Contextなし
            if (Context == null)
            {
                throw new Exception("connect error:Context is not set.");
            }

            // 接続済みの場合
            if (this.Connected)
            {
                // Returns without replacing ConnectCompletionSource, which still holds the source
                // from the earlier connection.
                return;
            }

            var intent = new Intent();
            // Targets the Felica service class directly; Bind.AutoCreate makes Android create the
            // service if it is not already running.
            intent.SetClass(this.Context, typeof(Com.Torvaria.Mfc.Felica));
            // Binderを介して複数プロセス間に渡ってインスタンスをバインド
            if (!this.Context.BindService(intent, this, Bind.AutoCreate))
            {
                throw new Exception("connect error:Context#bindService() failed.");
            }
            // After Connect returns, callers await ConnectCompletionSource.Task, which completes
            // in OnServiceConnected.
            this.ConnectCompletionSource = new TaskCompletionSource<object>();
        }

        /// <summary>
        /// サービス切断
        /// </summary>
        public void Disconnect()
        {
            // Contextなし
            if (Context == null)
            {
                throw new Exception("connect error:Context is not set.");
            }

            // 未接続の場合
            if (!this.Connected)
            {
                return;
            }

            // Connected is cleared here too, because Android does not call OnServiceDisconnected
            // for an unbind that the app requests.
            this.Context.UnbindService(this);
            this.Connected = false;
        }

        /// <summary>
        /// サービス接続完了コールバック
        /// </summary>
        /// <param name="name">サービス名</param>
        /// <param name="service">プロセス間通信クラスのインスタンス</param>
        public void OnServiceConnected(ComponentName name, IBinder service)
        {
            // The cast expects the binder to be the service's LocalBinder, which holds for a
            // service running in the same process; Instance returns the service object itself.
            Com.Torvaria.Mfc.Felica felicaService = ((Com.Torvaria.Mfc.Felica.LocalBinder)service).Instance;
            MFCService.Instance.Felica = felicaService;
            this.Connected = true;
            // Completing the source with null releases anything waiting on the connection.
            ConnectCompletionSource.SetResult(null);
        }

        /// <summary>
        /// サービス切断完了コールバック
        /// </summary>
        /// <param name="name">サービス名</param>
        public void OnServiceDisconnected(ComponentName name)
        {
            // Clearing the shared reference stops other code from using a service that is gone,
            // and setting Connected to false lets the next Connect bind again.
            MFCService.Instance.Felica = null;
            this.Connected = false;
        }
    }
}
