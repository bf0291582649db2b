using System;
using Android.Runtime;
using Com.Sony.Lip.Android.Movie;

namespace Com.Sony.Lip.Android.Wasabi
{

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.sony.lip.android.wasabi']/interface[@name='DrmProxy']"
	[Register ("com/sony/lip/android/wasabi/DrmProxy", "", "Com.Sony.Lip.Android.Wasabi.IDrmProxyInvoker")]
	public interface IDrmProxy : global::Android.Runtime.IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sony.lip.android.wasabi']/interface[@name='DrmProxy']/method[@name='setListener' and count(parameter)=1 and parameter[1][@type='com.sony.lip.android.wasabi.DrmProxyListener']]"
		[Register ("setListener", "(Lcom/sony/lip/android/wasabi/DrmProxyListener;)V", "GetSetListener_Lcom_sony_lip_android_wasabi_DrmProxyListener_Handler:Com.Sony.Lip.Android.Wasabi.IDrmProxyInvoker, Lip.Player.Android.Binding")]
		void SetListener (global::Com.Sony.Lip.Android.Wasabi.IDrmProxyListener p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sony.lip.android.wasabi']/interface[@name='DrmProxy']/method[@name='setSource' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setSource", "(Ljava/lang/String;)V", "GetSetSource_Ljava_lang_String_Handler:Com.Sony.Lip.Android.Wasabi.IDrmProxyInvoker, Lip.Player.Android.Binding")]
		void SetSource (string p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sony.lip.android.wasabi']/interface[@name='DrmProxy']/method[@name='start' and count(parameter)=0]"
		[Register ("start", "()V", "GetStartHandler:Com.Sony.Lip.Android.Wasabi.IDrmProxyInvoker, Lip.Player.Android.Binding")]
		void Start ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sony.lip.android.wasabi']/interface[@name='DrmProxy']/method[@name='stop' and count(parameter)=0]"
		[Register ("stop", "()V", "GetStopHandler:Com.Sony.Lip.Android.Wasabi.IDrmProxyInvoker, Lip.Player.Android.Binding")]
		void Stop ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sony.lip.android.wasabi']/interface[@name='DrmProxy']/method[@name='getIsDash' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sony.lip.android.wasabi']/interface[@name='DrmProxy']/method[@name='setIsDash' and count(parameter)=1 and parameter[1][@type='boolean']]"
		bool IsDash {
			// The getter and setter bind to separate Java methods, getIsDash and setIsDash;
			// renaming either string breaks the JNI lookup at runtime, not at compile time.
			[Register ("getIsDash", "()Z", "GetGetIsDashHandler:Com.Sony.Lip.Android.Wasabi.IDrmProxyInvoker, Lip.Player.Android.Binding")] get;
			// The "(Z)V" signature takes a Java boolean, so this setter maps straight to a C# bool
			// with no conversion.
			[Register ("setIsDash", "(Z)V", "GetSetIsDash_ZHandler:Com.Sony.Lip.Android.Wasabi.IDrmProxyInvoker, Lip.Player.Android.Binding")] set;
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sony.lip.android.wasabi']/interface[@name='DrmProxy']/method[@name='getProxyUrl' and count(parameter)=0]"
		string ProxyUrl {
			// ProxyUrl is read-only on the Java side, so no setter is registered; the value comes
			// from the proxy, and only the Java implementation decides when it is set.
			[Register ("getProxyUrl", "()Ljava/lang/String;", "GetGetProxyUrlHandler:Com.Sony.Lip.Android.Wasabi.IDrmProxyInvoker, Lip.Player.Android.Binding")] get;
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sony.lip.android.wasabi']/interface[@name='DrmProxy']/method[@name='getSrouce' and count(parameter)=0]"
		string Srouce {
			// "getSrouce" must match the Java method name exactly as spelled there, because the
			// JNI lookup goes by this string; correcting the spelling here alone makes the lookup
			// fail at runtime.
			[Register ("getSrouce", "()Ljava/lang/String;", "GetGetSrouceHandler:Com.Sony.Lip.Android.Wasabi.IDrmProxyInvoker, Lip.Player.Android.Binding")] get;
		}
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.sony.lip.android.wasabi']/interface[@name='DrmProxyListener']"
	[Register ("com/sony/lip/android/wasabi/DrmProxyListener", "", "Com.Sony.Lip.Android.Wasabi.IDrmProxyListenerInvoker")]
	public interface IDrmProxyListener : global::Android.Runtime.IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sony.lip.android.wasabi']/interface[@name='DrmProxyListener']/method[@name='onErrorNotification' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("onErrorNotification", "(ILjava/lang/String;)V", "GetOnErrorNotification_ILjava_lang_String_Handler:Com.Sony.Lip.Android.Wasabi.IDrmProxyListenerInvoker, Lip.Player.Android.Binding")]
		void OnErrorNotification (int p0, string p1);
	}
}
