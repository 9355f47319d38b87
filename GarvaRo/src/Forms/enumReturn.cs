/*
 * Names the screen or action to go back to, including redraw and close.
 */
namespace GarvaRo.Forms
{
    public enum enumReturn
    {
        顧客管理 = 0,
        来店履歴 = 1,
        店販購入履歴 = 2,
        フロント会計 = 3,
        再描画 = 4,
        カルテ登録 = 5,
        閉じる = 6
    }
}
