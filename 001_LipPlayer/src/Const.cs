/*
 * Holds the app-wide constants: the API and shop server base URIs, builders for gateway URIs keyed
 * by an identifier, the login URIs, the app's internal version, regexes for checking user input
 * and timing values. The base URIs can be overridden through environment variables. The gateway
 * builders join strings onto those bases, so a base must end in '/'.
 */
using System;
using System.Reactive.Linq;
using System.Text.RegularExpressions;
using Plugin.DeviceInfo;
using Xamarin.Forms;

namespace Lip.Player
{
	public static class Const
	{
		// サーバURL
		// LIP_API_URL / LIP_SHOP_URL (ending in '/') point them elsewhere, e.g. at stubs/ApiServer.
		public static Uri ApiServerUri => new Uri(Environment.GetEnvironmentVariable("LIP_API_URL") ?? "https://api.musicapp.example/");
		public static Uri ShopServerUri => new Uri(Environment.GetEnvironmentVariable("LIP_SHOP_URL") ?? "https://liveshop.musicapp.example/");

		// ライセンス必須バージョン
		public const long RequiredLicenseVersion = 300;
		public static System.Uri ApiDevicesUri(string identify) => new Uri($"{ApiServerUri}device_gateway/{identify}");
		public static System.Uri StoreRightsUri(string identify) => new Uri($"{ShopServerUri}purchase_gateway/{identify}");
		public static System.Uri ApiContactsUri(string identify) => new Uri($"{ApiServerUri}help/qa_gateway/{identify}");
		// 内部バージョン
		public static string InternalVersion { get; } = Device.RuntimePlatform == Device.Android ? CrossDeviceInfo.Current.AppBuild : CrossDeviceInfo.Current.AppVersion;
		// ログインURL
		public static Uri TwitterLoginUri { get; } = new Uri(ApiServerUri, "user/twitter_login");
		/// <summary>
		/// Both login URIs are read-only properties with initializers, so they are fixed once, when
		/// the type is initialized. They are resolved relatively, so a base without a trailing
		/// slash would lose its last path segment.
		/// </summary>
		public static Uri FacebookLoginUri { get; } = new Uri(ApiServerUri, "user/facebook_login");

		// プレゼントページの形式

		public static readonly Regex PresentPageRegex = new Regex($@"^https://(stg)?liveshop\.musicapp\.example/present/[/\w-_?%&=]*");
		// 電話番号の形式
		public static readonly Regex PhoneNumberRegex = new Regex(@"^0\d0(\d{8}|-\d{4}-\d{4})$");
		// メールアドレスの形式
		public static readonly Regex MailAddressRegex = new Regex(@"^.+@.+\.\w+$");
		// パスワードの形式
		public static readonly Regex PasswordRegex = new Regex(@"^(?=.*[0-9])(?=.*[a-zA-Z])[a-zA-Z0-9]{8,}$");
		// 認証番号の形式
		public static readonly Regex AuthNumberRegex = new Regex(@"^\d+$");
		// 再生オプション形式
		public static readonly Regex PlaybackOptionRegex = new Regex(@"\s*\[@(.+)\]$");

		// ダイアログ表示待機時間
		public static readonly TimeSpan DialogWaitTime = TimeSpan.FromMilliseconds(300);
		// 再生完了通知を保証する時間
		public static TimeSpan CheckinNotificationGuardTime = TimeSpan.FromMinutes(5);
	}
}
