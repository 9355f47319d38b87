using System.Data;

namespace GarvaRo.Data
{
    /// <summary>
    /// 予約一覧印刷のデータセット。表 (YoyakuTable, YoyakuHeader) は印刷画面が列ごと追加するので、ここでは持たない。
    /// </summary>
    public class ds_予約一覧 : DataSet
    {
        public ds_予約一覧()
        {
            DataSetName = "ds_予約一覧";
        }
    }
}
