using System;
using System.Collections.Generic;
using System.Data;
using CV.Core.Entities;
using CV.Data.DataProvider;

namespace CV.Services.Interfaces
{
    public abstract class ServiceBase<T, TN> where T : BaseEntity where TN : CV.Data.DataProvider.BaseDataProvider<T>, new()
    {
        /// <summary>
        /// Gets a specific item by it's primary key.
        /// </summary>
        /// <param name="id">The primary key.</param>
        /// <returns>Generic Type</returns>
        public virtual T Get(int id)
        {
            return GenericSingleton<TN>.GetInstance().Get(id);
        }

        /// <summary>
        /// Gets a list of the object in the correspoding Data Provider.
        /// </summary>
        /// <returns>List of the Generic Type</returns>
        public virtual IList<T> Get()
        {
            return GenericSingleton<TN>.GetInstance().Get();
        }

        /// <summary>
        /// Saves an entity to the database.
        /// If the Id is 0 it calls Add first, then it calls Save.
        /// </summary>
        public virtual T Save(T entity)
        {
            if (entity.Id == 0)
            {
                entity = GenericSingleton<TN>.GetInstance().Add(entity);
            }

            return GenericSingleton<TN>.GetInstance().Save(entity);
        }
        /// <summary>
        /// Deletes an enitity from the database.
        /// </summary>
        public virtual void Remove(T entity)
        {
            GenericSingleton<TN>.GetInstance().Remove(entity);
        }
        /// <summary>
        /// Deletes an enitity from the database.
        /// </summary>
        public virtual void Remove(int id)
        {
            if (id <= 0)
            {
                throw new Exception(string.Format("Invalid Id. Id '{0}' cannot be deleted.", id));
            }
            var entity = Get(id);
            GenericSingleton<TN>.GetInstance().Remove(entity);
        }

        public virtual DataSet ToDataSet<T0>(IList<T0> list)
        {
            return GenericSingleton<TN>.GetInstance().ToDataSet(list);
        }
    }
}
