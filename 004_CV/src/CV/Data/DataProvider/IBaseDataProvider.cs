using CV.Core.Entities;
using FirebirdSql.Data.FirebirdClient;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CV.Data.DataProvider
{
    public interface IBaseDataProvider<T> where T : BaseEntity
    {
        DataSet GetDataSet(string sql);
        DataSet GetDataSet(string sql, IList<FbParameter> parameters);
        DataSet ToDataSet<T>(IList<T> list);

        /// <summary>
        /// Creates an entity from a data row
        /// </summary>
        /// <param name="row">the data row</param>
        /// <returns>the newly created entity</returns>
        T Get(DataRow row);

        /// <summary>
        /// Gets the entity specified by the ID
        /// </summary>
        /// <param name="id">the ID of the entity to retrieve</param>
        /// <returns>the entity</returns>
        T Get(int id);

        /// <summary>
        /// Gets all the entities
        /// </summary>
        IList<T> Get();

        /// <summary>
        /// Saves a new entity or Saves an existing entity
        /// 
        /// Used also for updating
        /// </summary>
        /// <param name="entity">the entity with the values to save / or update</param>
        /// <returns>the entity after being saved/updated with the new ID</returns>
        T Save(T entity);

        /// <summary>
        /// Deletes an entity, sets is to archived
        /// </summary>
        void Remove(T entity);

        /// <summary>
        /// Adds a new entity
        /// </summary>
        /// <param name="entity">the entity to add</param>
        /// <returns>the entity added with the new ID</returns>
        T Add(T entity);
    }
}
