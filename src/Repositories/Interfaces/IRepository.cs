using System;
using System.Data.Entity.Core.Objects;
using System.Linq;
using System.Linq.Expressions;

namespace ZendaLio.Web.Hopscotch.Repositories.Interfaces
{
    /// <summary>
    /// Disposing releases the underlying context in HopscotchRepository.
    /// </summary>
    public interface IRepository : IDisposable
    {
        IQueryable<TEntity> GetQuery<TEntity>() where TEntity : class;

        IQueryable<TEntity> GetAll<TEntity>(Expression<Func<TEntity, bool>> predicate = null)
               where TEntity : class;

        IQueryable<TEntity> GetAllInclude<TEntity>(Expression<Func<TEntity, bool>> predicate, params Expression<Func<TEntity, object>>[] includeProperties) where TEntity : class;

        IQueryable<TEntity> Search<TEntity>(Expression<Func<TEntity, bool>> predicate) where TEntity : class;

        IQueryable<TEntity> DataTable<TEntity>(Expression<Func<TEntity, bool>> predicate, OrderType orderType, Func<TEntity, Object> ordering, int skip, int take)
            where TEntity : class;


        /// <summary>
        /// Single throws unless exactly one row matches; First returns null when nothing matches.
        /// </summary>
        TEntity Single<TEntity>(Expression<Func<TEntity, bool>> predicate) where TEntity : class;

        TEntity First<TEntity>(Expression<Func<TEntity, bool>> predicate)
            where TEntity : class;

        /// <summary>
        /// In HopscotchRepository, Copy, Create, Update and Delete only change the context.
        /// SaveChanges writes them.
        /// </summary>
        TEntity Copy<TEntity>(TEntity entity)
            where TEntity : class;

        TEntity Create<TEntity>(TEntity entity)
            where TEntity : class;

        TEntity Update<TEntity>(TEntity entity)
            where TEntity : class;
        
        void Delete<TEntity>(TEntity entity)
           where TEntity : class;

        void Attach<TEntity>(TEntity entity) where TEntity : class;

        void Detach<TEntity>(TEntity entity) where TEntity : class;

        void SaveChanges();

        void SaveChanges(SaveOptions options);
    }
}
