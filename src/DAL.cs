/*
 * Gives the data-access classes one path to a local SQLite database: each query goes through
 * DbHelper.Query, which binds arguments by position and returns the rows as a DataTable.
 * DbHelper.GetModel uses it to load one row by id and copy its columns into a model, and ListTable
 * subclasses read the table named after their own class.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using Mono.Data.Sqlite;

namespace QuasaLia.WADAL
{
    public static class DbHelper
    {
        public static DataTable Query(string sql, params object[] values)
        {
            using (SqliteCommand cmd = new SqliteCommand(sql, new SqliteConnection("Data Source=|DataDirectory|/QuasaLia.db")))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                }
                DataTable dt = new DataTable();
                // The adapter opens the closed connection itself for the fill, so no explicit Open
                // call is made.
                new SqliteDataAdapter(cmd).Fill(dt);
                return dt;
            }
        }

        public static T GetModel<T>(string table, int id) where T : new()
        {
            // The key column is the table name plus ID, so table Project is matched on ProjectID;
            // Rows[0] throws when no row has that id.
            DataRow dr = Query("SELECT * FROM " + table + " WHERE " + table + "ID=@p0", id).Rows[0];
            T model = new T();
            foreach (PropertyInfo p in typeof(T).GetProperties())
            {
                // Each public property of T needs a column of the same name; NULL becomes null and
                // other values are converted to the property type, e.g. a 64-bit integer column
                // into an int property.
                p.SetValue(model, dr[p.Name] is DBNull ? null : Convert.ChangeType(dr[p.Name], p.PropertyType), null);
            }
            return model;
        }
    }

    public class ListTable
    {
        public DataSet GetList(string strWhere)
        {
            DataSet ds = new DataSet();
            // The table name is the runtime class name, so ProjectReward reads table
            // ProjectReward; strWhere is inserted as given.
            ds.Tables.Add(DbHelper.Query("SELECT * FROM " + GetType().Name + " WHERE " + strWhere));
            return ds;
        }
    }
}

namespace QuasaLia.WADAL.Projects
{
    public class Project
    {
        public QuasaLia.WAModel.Projects.Project GetModel(int projectID)
        {
            return DbHelper.GetModel<QuasaLia.WAModel.Projects.Project>("Project", projectID);
        }

        public void Update(QuasaLia.WAModel.Projects.Project model)
        {
            PropertyInfo[] props = model.GetType().GetProperties();
            // SET pairs each property with the @p index of its place in reflection order, and the
            // WHERE reuses @p0, the value of the first property returned.
            DbHelper.Query("UPDATE Project SET " + string.Join(",", props.Select((p, i) => p.Name + "=@p" + i)) + " WHERE ProjectID=@p0",
                props.Select(p => p.GetValue(model, null)).ToArray());
        }
    }

    public class ProjectReward : ListTable { }
    public class ProjectFAQ : ListTable { }
    public class ProjectADPhoto : ListTable { }
}

namespace QuasaLia.WADAL.Users
{
    public class User
    {
        public QuasaLia.WAModel.Users.User GetModel(int userID)
        {
            return DbHelper.GetModel<QuasaLia.WAModel.Users.User>("User", userID);
        }
    }
}

namespace QuasaLia.WADAL.Common
{
    public class Location
    {
        public string GetLocationByCityID(string cityCode)
        {
            // Returns the province and the city joined by one space; Rows[0] throws when no row
            // has that code.
            return DbHelper.Query("SELECT Province || ' ' || CityName FROM Location WHERE CityCode=@p0", cityCode).Rows[0][0].ToString();
        }
    }

    public class Category
    {
        public DataTable GetAllCategories()
        {
            return DbHelper.Query("SELECT CategoryID, CategoryName FROM Category");
        }
    }
}
