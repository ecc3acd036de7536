/*
 * The till database as repositories of its tables: reads through the repositories, writes with
 * SaveChanges (one transaction), and raw SQL with ExecuteQuery.
 */
using HizliSatis.Core.DataAccess.EntityFramework;
using HizliSatis.Data.Entities;

namespace HizliSatis.Core.DataAccess {
    public interface IUnitOfWork {
        IRepository<Stok> Stok { get; }
        IRepository<PaketTanim> PaketTanim { get; }
        IRepository<Cari> Cariler { get; }
        IRepository<Vergi> Vergiler { get; }
        IRepository<Evrak> Evraklar { get; }
        IRepository<Hareket> Hareketler { get; }
        IRepository<Odeme> Odemeler { get; }

        /// <summary>The repository of any other entity table.</summary>
        IRepository<T> Repository<T>() where T : class;

        /// <summary>Writes what was added, removed or changed since the last call; returns the rows written.</summary>
        int SaveChanges();

        /// <summary>Runs a statement as written and returns the rows it changed.</summary>
        int ExecuteQuery(string sql);
    }
}
