namespace Astaff2Ent.Dao.Astaff2
{
    /// <summary>
    /// 店舗データベース（Astaff2）のテーブル名・列名
    /// </summary>
    public static class DataSchema_Astaff2
    {
        public enum TableName
        {
            予約テーブル,
        }

        public enum ClmName
        {
            かんざしログID,
            家族情報,
        }
    }
}
