/*
 * Builds SQL text for one table from column names and values added in order, inlining each value
 * as a single-quoted literal with embedded quotes doubled. getInsert, getSelect and getUpdate read
 * Field[0] first, so each needs at least one column added before it is called.
 */
using System;
using System.Collections;
using System.Text;

namespace ralroto
{
    public class SQLQueryBuilder
    {
        /// <summary>
        /// Parallel lists: Value[i] is the literal for column Field[i]. Add(string) adds a column
        /// with no value, which getSelect needs but which breaks this pairing for inserts and
        /// updates.
        /// </summary>
        ArrayList Field = null;
        string SQLtable;
        ArrayList Value = null;

        public SQLQueryBuilder(string ltable)
        {
            SQLtable = ltable;
            Field = new ArrayList();
            Value = new ArrayList();
        }

        public void Add(string a, object b)
        {
            Field.Add(a);
            // A null value is stored as an empty string and renders as ''.
            if (b == null) b = string.Empty;
            Value.Add(b);
        }

        public void Add(string a, bool b)
        {
            Field.Add(a);
            // Booleans are stored as 1 or 0 and render as '1' or '0'.
            Value.Add(b == true ? 1 : 0);
        }

        public void Add(string a)
        {
            Field.Add(a);
        }

        public void Dispose()
        {
            Field = null;
            Value = null;
            SQLtable = null;
        }

        private static string Quote(object value)
        {
            // Example: O'Brien becomes O''Brien, so the quote stays inside the literal.
            return value.ToString().Replace("'", "''");
        }

        public string getInsert()
        {
            StringBuilder SQLString = new StringBuilder();
            StringBuilder SQLValues = new StringBuilder();
            // The first column is written without a leading comma, and the loop adds the rest with
            // one.
            SQLString.AppendFormat("[{0}]", Field[0].ToString());
            SQLValues.AppendFormat(" '{0}' ", Quote(Value[0]));
            for (int x = 1; x < Field.Count; x++)
            {
                SQLString.AppendFormat(",[{0}] ", Field[x]);
                SQLValues.AppendFormat(",'{0}' ", Quote(Value[x]));
            }
            // Example: Add("Name","a") and Add("Enabled",true) on table t give INSERT INTO t
            // ([Name],[Enabled] ) Values( 'a' ,'1' ) ;
            return string.Format("INSERT INTO {0} ({1}) Values({2}) ;", SQLtable, SQLString, SQLValues);
        }

        public string getSelect(string Where, object Value)
        {
            StringBuilder SQLString = new StringBuilder();
            SQLString.AppendFormat("SELECT [{0}] ", Field[0].ToString());
            for (int x = 1; x < Field.Count; x++)
            {
                SQLString.AppendFormat(",[{0}] ", Field[x]);
            }
            SQLString.AppendFormat(" FROM {0} WHERE [{1}] = '{2}' ;", SQLtable, Where, Quote(Value));
            return SQLString.ToString();
        }

        public string getSelectAll()
        {
            return string.Format("SELECT * FROM  {0}", SQLtable);
        }

        public string getUpdate(string Where, object WhereValue)
        {
            StringBuilder SQLString = new StringBuilder();
            SQLString.AppendFormat("UPDATE {0} SET ", SQLtable);
            SQLString.AppendFormat("[{0}] = '{1}' ", Field[0].ToString(), Quote(Value[0]));
            for (int x = 1; x < Field.Count; x++)
                SQLString.AppendFormat(",[{0}] = '{1}' ", Field[x], Quote(Value[x]));
            // With an empty Where no WHERE clause is written, so the UPDATE applies to every row;
            // the parameterless overload does exactly this.
            if (Where != string.Empty)
                SQLString.AppendFormat("WHERE [{0}] = '{1}' ;", Where, Quote(WhereValue));
            return SQLString.ToString();
        }

        public string getUpdate()
        {
            return getUpdate(string.Empty, null);
        }
    }
}
