/*
 * Adds a private nested delegate type, taking no arguments and returning nothing, to uc_予約一覧.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GarvaRo.UserControls
{
    public partial class uc_予約一覧 : uc_ベース用
    {
        #region 定数定義
        #endregion
        #region delegate定義
        /// <summary>
        /// Within this class, the unqualified name Delegate means this type, not System.Delegate.
        /// </summary>
        private delegate void Delegate();
        #endregion
    }
}
