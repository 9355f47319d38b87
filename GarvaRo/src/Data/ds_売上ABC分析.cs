using System.Data;

namespace GarvaRo.Data
{
    /// <summary>
    /// 売上ABC分析印刷のデータセット。表 (ABCHeader, ABCTable) は印刷画面が列ごと追加するので、ここでは持たない。
    /// </summary>
    public class ds_売上ABC分析 : DataSet
    {
        public ds_売上ABC分析()
        {
            DataSetName = "ds_売上ABC分析";
        }
    }
}
