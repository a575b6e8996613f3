using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Linq;
using System.Linq.Expressions;

using Newtonsoft.Json;
using LinqKit;
using LinqKit.Core;

using ZendaLio.Web.Hopscotch.DataModels;
using System.Web.Mvc;

using ZendaLio.Web.Hopscotch.Repositories.Interfaces;
using ZendaLio.Web.Hopscotch.Helpers.Logs;

namespace ZendaLio.Web.Hopscotch.Repositories
{
    public class HopscotchRepository : IRepository
    {
        /// <summary>
        /// Owned by this repository: Dispose disposes it.
        /// </summary>
        private ObjectContext _context;

        public HopscotchRepository(ObjectContext context)
        {
            this._context = context;
        }
		
        /// <summary>
        /// Queries the entity set found by GetEntityName, so TEntity must map to an entity set.
        /// </summary>
        public IQueryable<TEntity> GetQuery<TEntity>() where TEntity : class
        {
            string entityName = GetEntityName<TEntity>();
            return _context.CreateQuery<TEntity>(entityName);
        }

        /// <summary>
        /// A null filter returns every row with no Where applied.
        /// </summary>
        public IQueryable<TEntity> GetAll<TEntity>(Expression<Func<TEntity, bool>> predicate = null)
            where TEntity : class
        {
            LogHelper.GetLog().Info(String.Format("Pobranie wszystkich rekordów: {0}", GetEntityName<TEntity>()));

            if (predicate == null)
            {
                return this.GetQuery<TEntity>();
            }
            return this.GetQuery<TEntity>().Where(predicate);
        }

        /// <summary>
        /// Each path is added with Include in turn; an empty list returns only the filtered query.
        /// </summary>
        public IQueryable<TEntity> GetAllInclude<TEntity>(Expression<Func<TEntity, bool>> predicate, params Expression<Func<TEntity, object>>[] includeProperties) where TEntity : class
        {
            IQueryable<TEntity> query = this.GetQuery<TEntity>().Where(predicate);
            foreach (var includeProperty in includeProperties)
            {
                query = query.Include(includeProperty);
            }
            return query;
        }
	
        public IQueryable<TEntity> Search<TEntity>(Expression<Func<TEntity, bool>> predicate) where TEntity : class
        {
            Func<TEntity, bool> query = predicate.Compile();
            LogHelper.GetLog().Info(String.Format("Wyszukanie: {0}", GetEntityName<TEntity>()));
            return this.GetQuery<TEntity>().AsExpandable().Where(query).AsQueryable();
        }

        /// <summary>
        /// Throws unless exactly one row matches.
        /// </summary>
        public TEntity Single<TEntity>(Expression<Func<TEntity, bool>> predicate) where TEntity : class
        {
            return this.GetQuery<TEntity>().Single(predicate);
        }

        public TEntity First<TEntity>(Expression<Func<TEntity, bool>> predicate) where TEntity : class
        {
            LogHelper.GetLog().Info(String.Format("Pobranie jednego rekordu: {0}", GetEntityName<TEntity>()));
            // Returns null when nothing matches.
            return this.GetQuery<TEntity>().Where(predicate).FirstOrDefault();
        }

        /// <summary>
        /// Only adds to the context; nothing is written until SaveChanges.
        /// </summary>
        public TEntity Create<TEntity>(TEntity entity) where TEntity : class
        {
            _context.AddObject(GetEntityName<TEntity>(), entity);
            LogHelper.GetLog().Info(String.Format("Utworzenie: {0}", GetEntityName<TEntity>()));
            return entity;
        }

        public TEntity Copy<TEntity>(TEntity entity) where TEntity : class
        {
            _context.AddObject(GetEntityName<TEntity>(), entity);
            return entity;
        }

        /// <summary>
        /// Marks every property modified. The entity must already be tracked, otherwise
        /// ChangeObjectState throws.
        /// </summary>
        public TEntity Update<TEntity>(TEntity entity) where TEntity : class
        {
            _context.ObjectStateManager.ChangeObjectState(entity, System.Data.Entity.EntityState.Modified);
            LogHelper.GetLog().Info(String.Format("Edycja: {0}", GetEntityName<TEntity>()));
            return entity;
        }
		
        /// <summary>
        /// Matches by the short CLR type name against the conceptual entity sets. A type with no
        /// matching set has no name to return.
        /// </summary>
        private string GetEntityName<TEntity>()
             where TEntity : class
        {
            return _context.MetadataWorkspace
                .GetEntityContainer(_context.DefaultContainerName, System.Data.Entity.Core.Metadata.Edm.DataSpace.CSpace)
                .BaseEntitySets
                .Where(item => item.ElementType.Name.Equals(typeof(TEntity).Name))
                .FirstOrDefault().Name;
        }

        public IQueryable<TEntity> DataTable<TEntity>(Expression<Func<TEntity, bool>> predicate, OrderType orderType, System.Func<TEntity, object> ordering, int skip, int take)
          where TEntity : class
        {
            Func<TEntity, bool> query = predicate.Compile();
            LogHelper.GetLog().Info(String.Format("DataTable: {0}", GetEntityName<TEntity>()));
            
            IEnumerable<TEntity> result;

            // Ordering comes before paging: skip 20, take 10 gives rows 21–30 of the sorted
            // sequence.
            if (orderType == OrderType.Asc)
            {
                result = this.GetQuery<TEntity>().AsExpandable().Where(query).OrderBy(ordering).Skip(skip).Take(take);
            }
            else
            {
                result = this.GetQuery<TEntity>().AsExpandable().Where(query).OrderByDescending(ordering).Skip(skip).Take(take);
            }

            return result.AsQueryable();
        }

        public void Attach<TEntity>(TEntity entity) where TEntity : class
        {
            // The entity is attached unchanged, so its key must already be set.
            _context.AttachTo(GetEntityName<TEntity>(), entity);
        }

        public void Detach<TEntity>(TEntity entity) where TEntity : class
        {
            _context.Detach(entity);
        }

        public void SaveChanges()
        {
            try { _context.SaveChanges(); }
            catch (Exception ex) { LogHelper.GetLog().Error(String.Format("Bład zapisania: {0}", ex.Message)); throw; }
        }

        public void SaveChanges(SaveOptions options)
        {
            try { _context.SaveChanges(options); }
            catch (Exception ex) { LogHelper.GetLog().Error(String.Format("Bład zapisania: {0}", ex.Message)); throw; }
        }


        public void Dispose()
        {
            _context.Dispose();
        }

        /// <summary>
        /// Marks the entity for deletion; the row is removed on SaveChanges.
        /// </summary>
        public void Delete<TEntity>(TEntity entity) where TEntity : class
        {
            LogHelper.GetLog().Error(String.Format("Usuniecie: {0}", GetEntityName<TEntity>()));
            _context.DeleteObject(entity);
        }

     }
}
