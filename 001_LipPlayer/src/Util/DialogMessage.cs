/*
 * Looks up fixed user-facing messages by short code and shows them on the given page through
 * DisplayAlert. A message is shown either as a one-button alert or as an OK/cancel choice whose
 * answer is returned. Both methods read the same static table, so callers pass only a code and
 * never the text. No title is ever passed, so each dialog shows the message alone.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Lip.Player.Util
{
    /// <summary>
    /// Alerts and yes/no questions by message code, shown through the page's DisplayAlert.
    /// </summary>
    public static class DialogMessage
    {
        /// <summary>
        /// A code that is not a key here makes the indexer throw KeyNotFoundException in either
        /// method, so a new message needs its code added to this table before any caller uses it.
        /// </summary>
        static readonly Dictionary<string, string> messages = new Dictionary<string, string>
        {
            // Startup and device checks.
            { "A001", "新しいバージョンがあります。ストアでアップデートしてください。" },
            { "A003", "疑似ロケーションが許可されている端末ではご利用いただけません。アプリを終了します。" },
            { "A004", "USBデバッグが有効な端末ではご利用いただけません。アプリを終了します。" },
            { "A005", "規約に同意いただけない場合はご利用いただけません。アプリを終了しますか？" },
            { "A009", "規約に同意する場合はチェックを入れてください。" },
            { "A011", "位置情報を取得できません。位置情報の設定と許可を確認してください。" },
            { "A014", "ログイン情報が無効になりました。ログアウトします。" },
            // Input.
            { "B009", "未入力の項目があります。" },
            // Downloads.
            { "D007", "SDカードが見つかりません。保存先に本体を選んでください。" },
            { "E001", "ダウンロードした動画を削除しますか？" },
            // Handle name.
            { "G002", "ハンドルネームは20文字以内で入力してください。" },
            { "G013", "ハンドルネームを変更しました。" },
            // Mail address change.
            { "K001", "メールアドレスまたは電話番号を確認してください。" },
            { "K002", "パスワードが正しくありません。" },
            { "K007", "確認コードが正しくありません。" },
            { "K008", "パスワードは英字と数字を含む8文字以上の半角英数字で入力してください。" },
            { "K009", "確認用パスワードが一致しません。" },
            { "K010", "ログインIDを変更しました。" },
            // Common.
            { "X001", "エラーが発生しました。しばらくしてからもう一度お試しください。" },
            { "X002", "ネットワークに接続されていません。通信環境を確認してください。" },
            { "X003", "キャッシュデータを削除しますか？" },
        };

        /// <summary>
        /// An arg fills the message's {0}.
        /// </summary>
        public static Task ShowAlert(Page page, string code, object arg = null)
        {
            // Without arg the text is shown as stored and string.Format is never run. With arg, a
            // message that has no {0} shows the same text and drops the arg.
            var message = arg == null ? messages[code] : string.Format(messages[code], arg);
            // The title is null and the only button is "OK". The returned task completes when the
            // user dismisses the alert.
            return page.DisplayAlert(null, message, "OK");
        }

        /// <summary>
        /// True when the user chose OK.
        /// </summary>
        public static Task<bool> ShowSelection(Page page, string code)
        {
            // With both accept and cancel labels, DisplayAlert yields true for the first button
            // ("OK") and false for the second.
            return page.DisplayAlert(null, messages[code], "OK", "キャンセル");
        }
    }
}
