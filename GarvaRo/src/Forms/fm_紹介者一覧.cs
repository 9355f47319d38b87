/*
 * A read-only list of the customers whose 紹介者コード is the given code. Pick is not overridden, and
 * the base gets an empty second caption.
 */
namespace GarvaRo.Forms
{
    /// <summary>
    /// 紹介者一覧：この顧客を紹介者とする顧客（visitedOnly なら来店したことのある顧客だけ）を見る
    /// </summary>
    public class fm_紹介者一覧 : fm_一覧選択
    {
        public fm_紹介者一覧(string cusCode, bool visitedOnly) : base("紹介者一覧", "")
        {
            Fill(Query("SELECT 顧客コード, 顧客名, カナ名, CONVERT(CHAR(10), 初来店日, 111) AS 初来店日 FROM 顧客マスタ WITH(NOLOCK)" +
                " WHERE 紹介者コード = @顧客コード" + (visitedOnly ? " AND 初来店日 IS NOT NULL" : "") + " ORDER BY 顧客コード", "顧客コード", cusCode));
        }
    }
}
