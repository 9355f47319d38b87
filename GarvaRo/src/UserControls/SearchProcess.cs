/*
 * Reads search-condition history rows whose timestamp lies in a date range, newest first,
 * optionally narrowed to screen names containing a given text. The caller sets the start date, end
 * date and optional display name through write-only properties, then calls Search and reads the
 * rows from QueryResult.
 */
namespace GarvaRo.UserControls
{
    using Classes;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    public class SearchProcess
    {
        private StringBuilder query = new StringBuilder();
        private List<SqlParameter> sqlParameter = new List<SqlParameter>();
        private DataTable queryResult = new DataTable();
        private DateTime conditionStartDate = new DateTime();
        private DateTime conditionEndDate = new DateTime();
        private string displayName = "";

        public DataTable QueryResult
        {
            get
            {
                return this.queryResult;
            }
        }


        public DateTime ConditionStattDate
        {
            set
            {
                this.conditionStartDate = value;
            }
        }

        public DateTime ConditionEndDate
        {
            set
            {
                // A midnight end date becomes 23:59:59 of that same day, so the inclusive between
                // in Search covers the whole end day.
                this.conditionEndDate = value.AddDays(1.0).AddSeconds(-1.0);
            }
        }

        public string DisplayName
        {
            set
            {
                this.displayName = value;
            }
        }

        public void Search()
        {
            var sCond = "";
            if (displayName != "")
            {
                sCond = "and 画面名 like @画面名";
                // The text is wrapped in % wildcards so like matches it anywhere in the screen
                // name; an empty name adds neither filter nor parameter.
                sqlParameter.Add(Utility.SqlParameterCreate(new SqlParameter("画面名", SqlDbType.VarChar), "%" + displayName + "%"));
            }

            sqlParameter.Add(Utility.SqlParameterCreate(new SqlParameter("開始日付", SqlDbType.DateTime), conditionStartDate));

            sqlParameter.Add(Utility.SqlParameterCreate(new SqlParameter("終了日付", SqlDbType.DateTime), conditionEndDate));

            // Only the fixed filter clause is formatted into the SQL; the name itself travels as a
            // parameter.
            query.Append(string.Format(@"
select 
        *
    from
        検索条件履歴テーブル
    where
        日時 between @開始日付 and @終了日付
        {0}
    order by 
        日時 desc        
                        ", sCond));

            Utility.SelectSQL((query), queryResult, sqlParameter);
        }
    }
}
