/*
 * Assigns attachment numbers to a key's file-detail rows and formats those numbers as a display
 * label. Both methods load the same rows through fileDetailDAO by key: numbering writes
 * fidDescript and fidMemo, and the label then reads fidMemo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using ShareTable.DAO;
using DBModel;
using ShareFunc;

namespace ShareController.Controller {
    public class TsbficParaController {
        /// <summary>
        /// 更新附件
        /// </summary>
        public void UpdateAttachmentNo(string key, short defYear) {
            using (fileDetailDAO dao = new fileDetailDAO()) {
                List<fileDetail> lst = dao.GetList(key);
                if (0 < lst.Count) {
                    foreach (fileDetail dtl in lst) {
                        // Rows that already have a memo keep it, so a repeated call only numbers
                        // rows added since.
                        if (string.IsNullOrEmpty(dtl.fidMemo)) {
                            dtl.fidDescript = defYear.ToString();
                            dtl.fidMemo = TmbmFunc.GetSystemNo("fileDetail", "fidDescript", defYear, "fidMemo", null).ToString();                            
                        }
                    }
                    // Save runs only when the key matched rows.
                    dao.Save();
                }
            }
        }
        /// <summary>
        /// 顯示附件訊息
        /// </summary>
        public string GetAttachmentDesc(string key) {
            if (string.IsNullOrEmpty(key)) return "";
            string tmps = "";
            using (fileDetailDAO dao = new fileDetailDAO()) {
                List<fileDetail> lst = dao.GetList(key);
                for (int j = 0; j < lst.Count; j++) {
                    tmps += (0 < j ? "、" : "") + string.Format("附件{0}", lst[j].fidMemo);
                }
            }
            // With memos 3 and 5 the result is "(附件3、附件5)"; no rows gives an empty string.
            return string.IsNullOrEmpty(tmps) ? "" : "(" + tmps + ")";
        }
    }    
}
