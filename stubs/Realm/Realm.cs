// Stand-in for the Realm database package (namespace Realms), which the NuGet feed here does not
// serve. It keeps objects in memory, one store per configuration (by its path), with primary keys,
// queries, writes and removes. Only the members the app calls are here. Woven models (marked
// [Woven]) become managed when added: their values then live in a row that every instance of the
// same primary key shares. Plain models are kept by reference. A rolled-back transaction keeps its
// changes (no rollback).
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using Realms.Exceptions;
using Realms.Weaving;

namespace Realms
{
    public class RealmConfiguration
    {
        public RealmConfiguration(string optionalPath = null) => DatabasePath = optionalPath ?? "default.realm";
        public string DatabasePath { get; }
        public ulong SchemaVersion { get; set; }
        public byte[] EncryptionKey { get; set; }
    }

    public class Realm : IDisposable
    {
        static readonly Dictionary<string, Dictionary<Type, List<IRealmObjectBase>>> Stores = new();
        readonly Dictionary<Type, List<IRealmObjectBase>> _tables;
        Transaction _transaction;

        Realm(Dictionary<Type, List<IRealmObjectBase>> tables) => _tables = tables;

        public static Realm GetInstance(RealmConfiguration config = null)
        {
            // Only the path is read here: SchemaVersion and EncryptionKey are ignored in this
            // stub, so no migration runs and nothing is encrypted, unlike Realm, which applies
            // both when it opens the file.
            var path = (config ?? new RealmConfiguration()).DatabasePath;
            lock (Stores)
            {
                if (!Stores.TryGetValue(path, out var tables)) Stores[path] = tables = new();
                return new Realm(tables);
            }
        }

        public bool IsInTransaction => _transaction != null;

        public Transaction BeginWrite()
        {
            if (_transaction != null) throw new RealmInvalidTransactionException("The Realm is already in a write transaction");
            Monitor.Enter(_tables);
            return _transaction = new Transaction(this);
        }

        internal void EndWrite()
        {
            _transaction = null;
            Monitor.Exit(_tables);
        }

        public void Write(Action action)
        {
            using var transaction = BeginWrite();
            action();
            transaction.Commit();
        }

        List<IRealmObjectBase> Table(Type type)
        {
            if (!_tables.TryGetValue(type, out var table)) _tables[type] = table = new();
            return table;
        }

        void EnsureInTransaction()
        {
            if (_transaction == null) throw new RealmInvalidTransactionException("Cannot modify managed objects outside of a write transaction.");
        }

        static PropertyInfo PrimaryKeyOf(Type type) =>
            type.GetProperties().FirstOrDefault(p => p.IsDefined(typeof(PrimaryKeyAttribute)));

        static bool KeyEquals(object a, object b) =>
            a is IConvertible && b is IConvertible && a is not string && b is not string
                ? Convert.ToInt64(a) == Convert.ToInt64(b)
                : Equals(a, b);

        IRealmObjectBase FindByKey(Type type, object key)
        {
            var pk = PrimaryKeyOf(type) ?? throw new RealmClassLacksPrimaryKeyException($"{type.Name} does not have a primary key");
            return Table(type).FirstOrDefault(o => KeyEquals(pk.GetValue(o), key));
        }

        public T Find<T>(string primaryKey) where T : IRealmObjectBase => (T)FindByKey(typeof(T), primaryKey);

        public T Find<T>(long? primaryKey) where T : IRealmObjectBase => (T)FindByKey(typeof(T), primaryKey);

        /// <summary>
        /// Returns a copy of the table taken at the call: objects added or removed later do not
        /// appear in it, unlike Realm, whose query results are live and follow the store's changes.
        /// </summary>
        public IQueryable<T> All<T>() where T : IRealmObjectBase => Table(typeof(T)).Cast<T>().ToList().AsQueryable();

        public T Add<T>(T obj, bool update = false) where T : IRealmObjectBase
        {
            EnsureInTransaction();
            var item = (RealmObjectBase)(object)obj;
            if (item.Realm == this) return obj;
            var type = obj.GetType();
            var table = Table(type);
            var pk = PrimaryKeyOf(type);
            var existing = pk != null ? FindByKey(type, pk.GetValue(obj)) : null;
            if (existing != null && !update)
                throw new RealmDuplicatePrimaryKeyValueException($"An object of type {type.Name} with the same primary key already exists");
            var helperType = type.GetCustomAttribute<WovenAttribute>()?.HelperType;
            if (helperType != null)
            {
                // A new row starts with its primary key; an update shares the stored row, so older
                // instances see the new values too.
                var helper = (IRealmObjectHelper)Activator.CreateInstance(helperType, true);
                var row = ((RealmObjectBase)existing)?.Row ?? new();
                if (pk != null && helper.TryGetPrimaryKeyValue(item, out var key)) row[pk.Name] = key;
                item.Manage(this, row);
                helper.CopyToRealm(item, update, false);
            }
            else item.Manage(this, null);
            if (existing != null) table.Remove(existing);
            table.Add(item);
            return obj;
        }

        public void Remove(IRealmObjectBase obj)
        {
            EnsureInTransaction();
            if (obj == null || !Table(obj.GetType()).Remove(obj)) throw new ArgumentException("The object is not managed by this Realm");
            ((RealmObjectBase)obj).Manage(null, null);
        }

        public void RemoveAll<T>() where T : IRealmObjectBase
        {
            EnsureInTransaction();
            foreach (var item in Table(typeof(T)).ToList()) Remove(item);
        }

        /// <summary>
        /// Does nothing in this stub, so the instance stays usable after it and an open write keeps
        /// its lock, unlike Realm, which closes the instance.
        /// </summary>
        public void Dispose() { }
    }

    public class Transaction : IDisposable
    {
        Realm _realm;
        internal Transaction(Realm realm) => _realm = realm;

        public void Commit() => Dispose();

        public void Dispose()
        {
            _realm?.EndWrite();
            _realm = null;
        }
    }

    public interface IRealmObjectBase
    {
        bool IsManaged { get; }
        Realm Realm { get; }
    }

    public abstract class RealmObjectBase : IRealmObjectBase, INotifyPropertyChanged
    {
        internal Dictionary<string, RealmValue> Row;

        public Realm Realm { get; private set; }
        public bool IsManaged => Row != null;
        /// <summary>
        /// An object that was never added reports false here, unlike Realm, where unmanaged objects
        /// always count as valid.
        /// </summary>
        public bool IsValid => Realm != null;
        public event PropertyChangedEventHandler PropertyChanged;

        internal void Manage(Realm realm, Dictionary<string, RealmValue> row)
        {
            Realm = realm;
            Row = row;
        }

        protected RealmValue GetValue(string propertyName) => Row.TryGetValue(propertyName, out var value) ? value : RealmValue.Null;

        protected void SetValue(string propertyName, RealmValue value)
        {
            if (!Realm.IsInTransaction) throw new RealmInvalidTransactionException("Cannot modify managed objects outside of a write transaction.");
            Row[propertyName] = value;
            RaisePropertyChanged(propertyName);
        }

        protected void SetValueUnique(string propertyName, RealmValue value)
        {
            if (Row.TryGetValue(propertyName, out var old) && !Equals(old.Value, value.Value))
                throw new InvalidOperationException("Once set, the primary key can't be changed");
            SetValue(propertyName, value);
        }

        protected void RaisePropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    public class RealmObject : RealmObjectBase
    {
    }

    public readonly struct RealmValue
    {
        internal object Value { get; }
        RealmValue(object value) => Value = value;

        public static RealmValue Null => default;

        public static implicit operator RealmValue(string value) => new(value);
        public static implicit operator RealmValue(int? value) => new(value);
        public static implicit operator RealmValue(long? value) => new(value);
        public static implicit operator RealmValue(bool? value) => new(value);
        public static implicit operator RealmValue(DateTimeOffset? value) => new(value);
        public static implicit operator RealmValue(RealmObjectBase value) => new(value);

        public static explicit operator string(RealmValue value) => (string)value.Value;
        public static explicit operator int(RealmValue value) => Convert.ToInt32(value.Value);
        public static explicit operator int?(RealmValue value) => value.Value == null ? null : Convert.ToInt32(value.Value);
        public static explicit operator long(RealmValue value) => Convert.ToInt64(value.Value);
        public static explicit operator bool(RealmValue value) => (bool)value.Value;
        public static explicit operator DateTimeOffset(RealmValue value) => (DateTimeOffset)value.Value;
        public static explicit operator RealmObjectBase(RealmValue value) => (RealmObjectBase)value.Value;
    }

    public interface IRealmCollection<out T> : IReadOnlyList<T>
    {
    }

    public static class CollectionExtensions
    {
        public static IRealmCollection<T> AsRealmCollection<T>(this IQueryable<T> query) where T : IRealmObjectBase =>
            new RealmCollection<T>(query.ToList());

        class RealmCollection<T>(List<T> items) : IRealmCollection<T>
        {
            public T this[int index] => items[index];
            public int Count => items.Count;
            public IEnumerator<T> GetEnumerator() => items.GetEnumerator();
            IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class PrimaryKeyAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class IgnoredAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.All)]
    public class PreserveAttribute : Attribute
    {
        public bool AllMembers;
        public bool Conditional;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class WovenAttribute(Type helperType) : Attribute
    {
        public Type HelperType { get; } = helperType;
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class WovenPropertyAttribute : Attribute
    {
    }

    public class ManagedAccessor
    {
    }
}

namespace Realms.Weaving
{
    public interface IRealmObjectHelper
    {
        IRealmObjectBase CreateInstance();
        ManagedAccessor CreateAccessor();
        void CopyToRealm(IRealmObjectBase instance, bool update, bool skipDefaults);
        bool TryGetPrimaryKeyValue(IRealmObjectBase instance, out RealmValue value);
    }
}

namespace Realms.Schema
{
    public class RealmSchema
    {
        public static IReadOnlyList<Type> DefaultTypes { get; private set; } = [];

        public static void AddDefaultTypes(IEnumerable<Type> types) => DefaultTypes = DefaultTypes.Union(types).ToList();
    }
}

namespace Realms.Exceptions
{
    public class RealmException(string message) : Exception(message);

    public class RealmInvalidTransactionException(string message) : RealmException(message);

    public class RealmDuplicatePrimaryKeyValueException(string message) : RealmException(message);

    public class RealmClassLacksPrimaryKeyException(string message) : RealmException(message);
}

// Namespaces the models open and use nothing from: a namespace exists once it holds a type.
namespace Realms.Dynamic { internal static class NamespaceAnchor { } }
namespace Realms.Helpers { internal static class NamespaceAnchor { } }
namespace Realms.Sync { internal static class NamespaceAnchor { } }
namespace Realms.Sync.Exceptions { internal static class NamespaceAnchor { } }
