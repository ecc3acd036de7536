/*
 * Table access for the entities in HizliSatis.Data.Entities: Tablo<T> maps a class to the table of
 * the same name, or the one its [Table] names (its settable simple properties are the columns, Id
 * the key), and Repository<T> reads rows and keeps what was read, added or removed until
 * IUnitOfWork.SaveChanges writes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Dapper;

namespace HizliSatis.Core.DataAccess.EntityFramework {

    public interface IRepository<T> where T : class {
        T FindOne(Expression<Func<T, bool>> kosul);
        IEnumerable<T> Find(Expression<Func<T, bool>> kosul);
        IEnumerable<T> FindAll();
        void Add(T kayit);
        void Remove(T kayit);
    }

    public static class Tablo<T> where T : class {
        public static readonly string Adi = typeof(T).GetCustomAttribute<TableAttribute>()?.Name ?? typeof(T).Name;
        static readonly PropertyInfo id = typeof(T).GetProperty("Id");
        public static readonly PropertyInfo[] Kolonlar = typeof(T).GetProperties()
            .Where(p => p.CanWrite && p.Name != "Id" && Basit(p.PropertyType)).ToArray();
        static readonly string insert = $"INSERT INTO {Adi} ({string.Join(", ", Kolonlar.Select(k => "[" + k.Name + "]"))}) " +
            $"VALUES ({string.Join(", ", Kolonlar.Select(k => "@" + k.Name))}); SELECT last_insert_rowid();";
        static readonly string update = $"UPDATE {Adi} SET {string.Join(", ", Kolonlar.Select(k => "[" + k.Name + "] = @" + k.Name))} WHERE Id = @Id";

        static bool Basit(Type t) {
            t = Nullable.GetUnderlyingType(t) ?? t;
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime);
        }

        static DynamicParameters Parametreler(T kayit) {
            var p = new DynamicParameters();
            foreach (var k in Kolonlar) p.Add(k.Name, k.GetValue(kayit));
            p.Add("Id", id.GetValue(kayit));
            return p;
        }

        public static object[] Degerler(T kayit) => Kolonlar.Select(k => k.GetValue(kayit)).ToArray();

        /// <summary>Inserts the row and sets the entity's Id to the new key.</summary>
        public static int Ekle(IDbConnection c, T kayit, IDbTransaction tx = null) {
            var yeniId = (int)c.ExecuteScalar<long>(insert, Parametreler(kayit), tx);
            id.SetValue(kayit, yeniId);
            return yeniId;
        }

        public static void Guncelle(IDbConnection c, T kayit, IDbTransaction tx = null) => c.Execute(update, Parametreler(kayit), tx);

        public static void Sil(IDbConnection c, T kayit, IDbTransaction tx = null) =>
            c.Execute($"DELETE FROM {Adi} WHERE Id = @Id", new { Id = id.GetValue(kayit) }, tx);
    }

    /// <summary>
    /// Conditions are applied to the rows in memory, so any expression over the entity works.
    /// Every row read is remembered with its values, so SaveChanges updates only changed rows.
    /// </summary>
    public class Repository<T> : IRepository<T>, IKaydedilebilir where T : class {
        readonly List<KeyValuePair<T, object[]>> okunanlar = new List<KeyValuePair<T, object[]>>();
        readonly List<T> eklenenler = new List<T>();
        readonly List<T> silinenler = new List<T>();

        public IEnumerable<T> FindAll() => Izle(Oku());

        public IEnumerable<T> Find(Expression<Func<T, bool>> kosul) => Izle(Oku().Where(kosul.Compile()).ToList());

        public T FindOne(Expression<Func<T, bool>> kosul) => Izle(Oku().Where(kosul.Compile()).Take(1).ToList()).FirstOrDefault();

        List<T> Oku() {
            using (var c = Veritabani.Ac())
                return c.Query<T>($"SELECT * FROM {Tablo<T>.Adi}").ToList();
        }

        List<T> Izle(List<T> liste) {
            foreach (var k in liste) okunanlar.Add(new KeyValuePair<T, object[]>(k, Tablo<T>.Degerler(k)));
            return liste;
        }

        public void Add(T kayit) => eklenenler.Add(kayit);

        public void Remove(T kayit) => silinenler.Add(kayit);

        public int Kaydet(IDbConnection c, IDbTransaction tx) {
            var sayi = 0;
            foreach (var k in eklenenler) { Tablo<T>.Ekle(c, k, tx); sayi++; }
            foreach (var k in silinenler) { Tablo<T>.Sil(c, k, tx); sayi++; }
            var izlenenler = okunanlar.Where(o => !silinenler.Contains(o.Key)).ToList();
            foreach (var o in izlenenler.Where(o => !o.Value.SequenceEqual(Tablo<T>.Degerler(o.Key)))) {
                Tablo<T>.Guncelle(c, o.Key, tx);
                sayi++;
            }
            okunanlar.Clear();
            Izle(izlenenler.Select(o => o.Key).Concat(eklenenler.Where(k => !silinenler.Contains(k))).ToList());
            eklenenler.Clear();
            silinenler.Clear();
            return sayi;
        }
    }

    public interface IKaydedilebilir {
        int Kaydet(IDbConnection c, IDbTransaction tx);
    }
}
