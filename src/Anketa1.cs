/*
 * Loads every row of the anketa1 table once into a static dictionary and answers answer-count
 * queries from it. LoadList groups the rows by a "year/month" key, keeping the year, month, number
 * order of the query inside each group. Total then scans one group and counts rows whose answer
 * string has a given digit at a given position. Total reads only what the last LoadList call left
 * in list_.
 */
using System.Collections.Generic;
using System.Data;

public class Anketa1 : Sql.IdObject<Anketa1>
{
    protected override string DBTable()
    {
        return "anketa1";
    }

    public override bool InitMembers(IDbConnection conn, IDbTransaction tran)
    {
        return true;
    }

    public override bool Read(IDataReader r)
    {
        return base.ReadAllMembers(r);
    }

    public static int[] QuestionCounts = {0, 1, 1, 6, 10, 5, 14, 2};
    
    public static int Total(string key, string questionGroup, int question, int answer )
    {
        int result = 0;

        if ( list_.ContainsKey(key) )
        {
            foreach (Anketa1 a in list_[key])
            {
                string ssvalue = a.getString(questionGroup);
                // Rows with an empty string are skipped; question is a zero-based character index.
                // For example, with value "0312", question 1 and answer 3, the character at index
                // 1 is "3", so the row counts. An answer of 10 or more never matches, since it is
                // compared against a single character.
                if (ssvalue.Length > 0 && ssvalue.Substring(question, 1) == answer.ToString()) result++;
            }
        }
        return result;
    }


    public static Dictionary<string,List_t> list_ = new Dictionary<string,List_t>();

    public static bool LoadList(IDbConnection conn)
    {
        // Clearing first means a failed load leaves list_ empty rather than holding stale groups.
        list_.Clear();
        List_t list = new List_t();
    bool ret = Sql.LoadList<Anketa1>("select * from anketa1 order by year,month,number", list); 
        if ( ret )
        {
          foreach (Anketa1 a in list)
          {
             uint year = a.getUInt("year");
             uint month = a.getUInt("month");

             // Month is not zero-padded, so month 5 yields a key ending in "/5" and callers must
             // build keys the same way.
             string key = year.ToString() + "/" + month.ToString();
             if( !list_.ContainsKey(key) )
             {
               list_[key] = new List_t();
             }
             list_[key].Add(a);

          }
        }
        return ret;
    }

}
