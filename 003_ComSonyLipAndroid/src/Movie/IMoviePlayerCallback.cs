using System;
using Android.Runtime;

namespace Com.Sony.Lip.Android.Movie
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.sony.lip.android.movie']/interface[@name='MoviePlayerCallback']"
	[Register ("com/sony/lip/android/movie/MoviePlayerCallback", "", "Com.Sony.Lip.Android.Movie.IMoviePlayerCallbackInvoker")]
	public interface IMoviePlayerCallback : global::Android.Runtime.IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sony.lip.android.movie']/interface[@name='MoviePlayerCallback']/method[@name='onPlayerError' and count(parameter)=1 and parameter[1][@type='Exception']]"
		[Register ("onPlayerError", "(Ljava/lang/Exception;)V", "GetOnPlayerError_Ljava_lang_Exception_Handler:Com.Sony.Lip.Android.Movie.IMoviePlayerCallbackInvoker, Lip.Player.Android.Binding")]
		void OnPlayerError (global::Java.Lang.Exception p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sony.lip.android.movie']/interface[@name='MoviePlayerCallback']/method[@name='onPlayerStateChanged' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='int']]"
		[Register ("onPlayerStateChanged", "(ZI)V", "GetOnPlayerStateChanged_ZIHandler:Com.Sony.Lip.Android.Movie.IMoviePlayerCallbackInvoker, Lip.Player.Android.Binding")]
		void OnPlayerStateChanged (bool p0, int p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sony.lip.android.movie']/interface[@name='MoviePlayerCallback']/method[@name='onSeekProcessed' and count(parameter)=0]"
		[Register ("onSeekProcessed", "()V", "GetOnSeekProcessedHandler:Com.Sony.Lip.Android.Movie.IMoviePlayerCallbackInvoker, Lip.Player.Android.Binding")]
		void OnSeekProcessed ();
	}
}
