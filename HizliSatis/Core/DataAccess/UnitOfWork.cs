/*
 * IUnitOfWork on db.sdf: one Repository per entity type, created on first use, saved together.
 */
using System;
using System.Collections.Generic;
using Dapper;
using HizliSatis.Core.DataAccess.EntityFramework;
using HizliSatis.Data.Entities;

namespace HizliSatis.Core.DataAccess {
    /// <summary>
    /// A repository asked for twice is the same instance, so the rows it has tracked are the ones
    /// SaveChanges writes.
    /// </summary>
    public class UnitOfWork : IUnitOfWork {
        readonly Dictionary<Type, IKaydedilebilir> repolar = new Dictionary<Type, IKaydedilebilir>();

        public IRepository<Stok> Stok => Repository<Stok>();
        public IRepository<PaketTanim> PaketTanim => Repository<PaketTanim>();
        public IRepository<Cari> Cariler => Repository<Cari>();
        public IRepository<Vergi> Vergiler => Repository<Vergi>();
        public IRepository<Evrak> Evraklar => Repository<Evrak>();
        public IRepository<Hareket> Hareketler => Repository<Hareket>();
        public IRepository<Odeme> Odemeler => Repository<Odeme>();

        /// <summary>
        /// Each repository is created on first request and stored as IKaydedilebilir so SaveChanges
        /// can loop over all of them. The cast back is sound because the key is typeof(T).
        /// </summary>
        public IRepository<T> Repository<T>() where T : class {
            if (!repolar.TryGetValue(typeof(T), out var repo)) {
                repo = new Repository<T>();
                repolar.Add(typeof(T), repo);
            }
            return (IRepository<T>)repo;
        }

        /// <summary>
        /// All repositories write on one connection and one transaction. Commit is reached only
        /// when every Kaydet has returned.
        /// </summary>
        public int SaveChanges() {
            using (var c = Veritabani.Ac())
            using (var tx = c.BeginTransaction()) {
                var sayi = 0;
                foreach (var repo in repolar.Values) sayi += repo.Kaydet(c, tx);
                tx.Commit();
                return sayi;
            }
        }

        /// <summary>
        /// Uses its own connection with no transaction, and doesn't touch the rows the repositories
        /// track.
        /// </summary>
        public int ExecuteQuery(string sql) {
            using (var c = Veritabani.Ac())
                return c.Execute(sql);
        }
    }
}
