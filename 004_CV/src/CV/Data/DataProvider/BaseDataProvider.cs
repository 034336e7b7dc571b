using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using CV.Core.Entities;
using FirebirdSql.Data.FirebirdClient;

namespace CV.Data.DataProvider
{
    [ CLSCompliant( true ) ]
    public abstract class BaseDataProvider<T> : IBaseDataProvider<T> where T : BaseEntity
    {
        const string NullStringValue = "null";

        /// <summary>
        /// Convert a DataRow to an object
        /// </summary>
        /// <param name="row">The data row</param>
        /// <returns>The object requested</returns>
        public abstract T Get( DataRow row );

        /// <summary>
        /// Get a specific object by its ID
        /// </summary>
        /// <param name="id">The object ID</param>
        /// <returns>The object requested</returns>
        public abstract T Get( Int32 id );

        /// <summary>
        /// Get a list of objects
        /// </summary>
        /// <returns>A object list</returns>
        public abstract IList<T> Get();

        /// <summary>
        /// Insert or update an object in the database
        /// </summary>
        /// <param name="entity">The object to update or insert</param>
        /// <returns>The recently stored object</returns>
        public abstract T Save( T entity );

        /// <summary>
        /// Remove an existing object from the database (logically)
        /// </summary>
        /// <param name="entity">The object to remove</param>
        public abstract void Remove( T entity );

        /// <summary>
        /// Insert a new object in the database
        /// </summary>
        /// <param name="entity">The object to insert</param>
        /// <returns>The recently stored object</returns>
        public abstract T Add( T entity );

        /// <summary>
        /// Get a DataSet from a database query and executing an agreement with the indications sent as parameters
        /// </summary>
        /// <param name="sql">Sql string for data query</param>
        /// <returns>DataSet</returns>
        public DataSet GetDataSet( string sql )
        {
            var parameters = new List<FbParameter>();
            return GetDataSet( sql, parameters);
        }
        
        public DataSet GetDataSet(string sql, IList<FbParameter> parameters)
        {
            DataSet retorno = new DataSet();

            var cs = new CvSecurity();
            try
            {
                cs.Connect(CvSecurity.Database.MiConsultorio);
                var cmType = sql.StartsWith("SP_") || sql.StartsWith("RP_") ? CommandType.StoredProcedure : CommandType.Text;
                using (FbCommand cmd = new FbCommand(sql, cs.Connection))
                {
                cmd.CommandType = cmType;
                if(parameters.Count > 0){
                    foreach (var parameter in parameters)
                    {
                        cmd.Parameters.Add(parameter);
                    }
                }
                using (FbDataAdapter sda = new FbDataAdapter(cmd))
                {
                sda.Fill(retorno);
                }
                }
            }
            finally
            {
                cs.Disconnect();
            }
            return retorno;
        }

        /// <summary>
        /// Convert a object list to DataSet
        /// </summary>
        /// <param name="list">Object list</param>
        /// <returns>DataSet</returns>
        public DataSet ToDataSet<T>(IList<T> list)
        {
            Type readFromObject = typeof(T);
            DataSet returnedDataSet = new DataSet();
            DataTable returnedDataTable = new DataTable("TABLE");

            returnedDataSet.Tables.Add(returnedDataTable);
            foreach (PropertyInfo propertyInfo in readFromObject.GetProperties())
            {
                Type columnType = Nullable.GetUnderlyingType(propertyInfo.PropertyType) ?? propertyInfo.PropertyType;
                Type toColumnType = columnType;
                if (columnType.BaseType != null && columnType.BaseType.FullName != null)
                    toColumnType = Type.GetType(columnType.BaseType.FullName) == typeof(Enum) ? Type.GetType("System.String") : columnType;
                if (!returnedDataTable.Columns.Contains(propertyInfo.Name))
                    returnedDataTable.Columns.Add(propertyInfo.Name, toColumnType);
            }
            foreach (T listItem in list)
            {
                DataRow row = returnedDataTable.NewRow();
                foreach (PropertyInfo propertyInfo in readFromObject.GetProperties())
                {
                    row[propertyInfo.Name] = propertyInfo.GetValue(listItem, null) ?? DBNull.Value;
                    if (row[propertyInfo.Name].GetType() == typeof(DateTime) && Functions.IsDefaultDate(DateTime.Parse(row[propertyInfo.Name].ToString())))
                        row[propertyInfo.Name] = DBNull.Value;
                }

                returnedDataTable.Rows.Add(row);
            }
            return returnedDataSet;
        }
        /// <summary>
        /// Convert a nullable int to string representation
        /// </summary>
        /// <param name="nullableInt">The nullable int you wish to convert to string</param>
        /// <returns>"null" if it was null, the string value if it wasn't</returns>
        protected string NullableIntToString(int? nullableInt)
        {
            if( nullableInt.HasValue )
                return nullableInt.Value.ToString();
            return NullStringValue;
        }

        /// <summary>
        /// Convert a nullable DateTime to string representation
        /// </summary>
        /// <param name="nullableDateTime">The nullable DateTime you wish to convert to string</param>
        /// <returns>"null" if it was null, the string value if it wasn't</returns>
        protected string NullableDateTimeToString( DateTime? nullableDateTime )
        {
            if( nullableDateTime.HasValue ) {
                // we want the YYYY-MM-dd HH:mm:ss format - I'm doing this by hand because I don't know if CultureInfo return is always the same
                return string.Format("'{0}'", nullableDateTime.Value.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            return NullStringValue;
        }

        /// <summary>
        /// Convert a nullable decimal to string representation
        /// </summary>
        /// <param name="nullableDecimal">The nullable decimal you wish to convert to string</param>
        /// <returns>"null" if it was null, the string value if it wasn't</returns>
        protected string NullableDecimalToString(decimal? nullableDecimal)
        {
            if (nullableDecimal.HasValue)
                return nullableDecimal.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return NullStringValue;
        }

        public int SqlQueryBoolToInt(bool @bool)
        {
            return @bool ? 1 : 0;
        }
    }
}
