/*
 * Runs the publisher's framework in the framework scene through the Play host and checks the lines
 * it prints. The areas covered are store purchases and restores with their popups and timeout, the
 * popup queue and its language, the Android bridge calls, input locks, logging, the e-mail sign-up
 * over a real HTTPS request, screen anchors, music and the back button. Each test builds its own
 * Play and reaches framework methods directly through Call where no tap leads to them. Store
 * outcomes are steered beforehand with seldenixInapp's Own and Hold. The sign-up test raises local
 * proxies and a certificate trusted for the current user, then puts the proxy setting and
 * certificate store back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using Dalberix;
using UnityEngine;
using Xunit;

namespace KidECook.Tests
{
	/// <summary>The publisher's framework (src/Dalberix) and the scripts around it, in the "framework" scene.</summary>
	public class FrameworkTests
	{
		/// <summary>
		/// The line printed in the OK popup when a store operation fails, shared by the purchase,
		/// restore and timeout tests.
		/// </summary>
		const string Failed = "text message: The store could not complete the operation. Please try again later.";

		/// <summary>Makes a call the game never makes, then runs the given frames; returns what was printed.</summary>
		static List<string> Call(Play p, Action call, int frames = 180)
		{
			// Lines printed synchronously by the call are taken from the game's log from this
			// index on, so earlier output is left out; frames 0 skips running frames, for calls
			// whose effect is immediate.
			int first = p.Game.Lines.Count;
			call();
			List<string> lines = p.Game.Lines.Skip(first).ToList();
			if (frames > 0) lines.AddRange(p.Do("frames " + frames));
			return lines;
		}

		/// <summary>A tap, then the popup's closing animation.</summary>
		static List<string> Tap(Play p, string name)
		{
			List<string> lines = p.Do("tap " + name);
			lines.AddRange(p.Do("frames 60"));
			return lines;
		}

		/// <summary>
		/// Wraps a key of the common string table, such as INAPP_MSG_SUCCES_BUY, as a popup
		/// message.
		/// </summary>
		static seldenixI18N_String Text(string key) { return new seldenixI18N_String(seldenixI18N.kCommonPrefix, key); }

		[Fact]
		public void PurchaseFailsUnpaidAndSucceedsOnceTheItemIsOwned()
		{
			Play p = new Play("framework");
			bool? result = null;
			// Thirty frames are enough for the wait popup but not for the failure, which shows
			// within the next 150.
			var lines = Call(p, () => seldenixInapp_Manager.GetInstance().Purchase(ok => result = ok, "full_version"), 30);
			Play.Has(lines, "store purchase full_version");
			Play.Has(lines, "show popup_wait");
			Play.Has(p.Do("frames 150"), Failed);
			Tap(p, "popup_ok_ok");
			Assert.False(result);

			// Once full_version is owned, the same purchase ends in the thank-you message and
			// true.
			seldenixInapp.GetInstance().Own("full_version");
			lines = Call(p, () => seldenixInapp_Manager.GetInstance().Purchase(ok => result = ok, "full_version"));
			Play.Has(lines, "text message: Thank you for your purchase!");
			Tap(p, "popup_ok_ok");
			Assert.True(result);

			// A scene without the popup manager: the caller is told false at once.
			p.Load("oxybulmenu");
			result = null;
			// The missing popup manager is not reported as an error: the callback gets false and
			// the manager is left free for the next purchase.
			Play.Lacks(Call(p, () => seldenixInapp_Manager.GetInstance().Purchase(ok => result = ok, "full_version")), "error");
			Assert.False(result);
			Assert.False(seldenixInapp_Manager.GetInstance().isBusy());
		}

		[Fact]
		public void RestoreFindsNothingUnpaidAndRestoresAnOwnedItem()
		{
			Play p = new Play("framework");
			bool? result = null;
			// A restore naming no item, with nothing owned, ends in the failure popup and false.
			var lines = Call(p, () => seldenixInapp_Manager.GetInstance().Restore(ok => result = ok));
			Play.Has(lines, "store restore");
			Play.Has(lines, Failed);
			Tap(p, "popup_ok_ok");
			Assert.False(result);

			seldenixInapp.GetInstance().Own("full_version");
			lines = Call(p, () => seldenixInapp_Manager.GetInstance().Restore(ok => result = ok, "full_version"));
			Play.Has(lines, "text message: Your purchases have been restored.");
			Tap(p, "popup_ok_ok");
			Assert.True(result);
		}

		[Fact]
		public void RestoreOfAnItemNotOwnedGoesOnToBuyIt()
		{
			Play p = new Play("framework");
			bool? result = null;
			var lines = Call(p, () => seldenixInapp_Manager.GetInstance().Restore(ok => result = ok, "full_version"));
			// The order shows the store being started, then restored, and only when the restore
			// finds nothing is the named item bought.
			Assert.Equal(new[] { "store start", "store restore", "store purchase full_version" }, lines.Where(l => l.StartsWith("store")));
			Play.Has(lines, Failed);
			Tap(p, "popup_ok_ok");
			Assert.False(result);
		}

		[Fact]
		public void PurchaseAskedBeforeTheStoreIsReadyIsReplayedWhenItIs()
		{
			Play p = new Play("framework");
			seldenixInapp.GetInstance().Own("full_version");
			bool? result = null;
			var lines = Call(p, () => seldenixInapp_Manager.GetInstance().Purchase(ok => result = ok, "full_version"));
			// A purchase asked on a store not yet started starts it first; the second purchase
			// finds it started and prints no store start.
			Assert.Equal(new[] { "store start", "store purchase full_version" }, lines.Where(l => l.StartsWith("store")));
			Tap(p, "popup_ok_ok");
			Assert.True(result);
			lines = Call(p, () => seldenixInapp_Manager.GetInstance().Purchase(ok => result = ok, "full_version"));
			Play.Lacks(lines, "store start");
		}

		[Fact]
		public void StoreThatNeverAnswersTimesOutAfterAMinute()
		{
			Play p = new Play("framework");
			// Hold keeps the store from answering, so only the manager's timeout can end the
			// purchase.
			seldenixInapp.GetInstance().Hold(true);
			bool? result = null;
			// 3600 frames pass with no message and the manager still busy, while the next 180
			// bring the failure, so the timeout falls between frame 3600 and 3780 after the call.
			var lines = Call(p, () => seldenixInapp_Manager.GetInstance().Purchase(ok => result = ok, "full_version"), 60 * 60);
			Play.Lacks(lines, "text message");
			Assert.True(seldenixInapp_Manager.GetInstance().isBusy());
			Play.Has(p.Do("frames 180"), Failed);
			Tap(p, "popup_ok_ok");
			Assert.False(result);
			Assert.False(seldenixInapp_Manager.GetInstance().isBusy());
		}

		[Fact]
		public void PopupsQueueShowOneAtATimeInTheCurrentLanguageAndCloseOnTheirButton()
		{
			Play p = new Play("framework");
			seldenixPopupManager pm = seldenixPopupManager.GetInstance();
			var pressed = new List<eSELDENIX_POPUP_BUTTON>();
			// Two popups asked at once: only the first is shown, and its No button reads No in
			// English.
			var lines = Call(p, () =>
			{
				pm.ShowPopup(eSELDENIX_POPUP.POPUP_YES_NO, Text("INAPP_MSG_SUCCES_BUY"), b => { pressed.Add(b); return true; });
				pm.ShowPopup(eSELDENIX_POPUP.POPUP_YES_NO_CANCEL, Text("INAPP_MSG_SUCCES_RESTORE"), b => { pressed.Add(b); return true; });
			}, 60);
			Play.Has(lines, "show popup_yes_no");
			Play.Lacks(lines, "show popup_yes_no_cancel");
			Play.Has(lines, "text text: No");

			// Switching to French rewrites the open popup's texts at once, with no frame run.
			lines = Call(p, () => seldenixI18N.SetLanguage(eSELDENIX_LANGUAGE.FR), 0);
			Play.Has(lines, "text message: Merci pour ton achat !");
			Play.Has(lines, "text text: Non");

			// Closing the first popup with No plays the click and brings up the queued one,
			// already in French.
			lines = Tap(p, "popup_yes_no_no");
			Play.Has(lines, "sound click1");
			Play.Has(lines, "hide popup_yes_no");
			Play.Has(lines, "show popup_yes_no_cancel");
			Play.Has(lines, "text text: Annuler");
			Tap(p, "popup_yes_no_cancel_cancel");
			// Each callback gets the button that closed its popup, in queue order, and nothing
			// stays open.
			Assert.Equal(new[] { eSELDENIX_POPUP_BUTTON.NO, eSELDENIX_POPUP_BUTTON.CANCEL }, pressed);
			Assert.False(pm.IsOpen());
		}

		[Fact]
		public void ForceCloseClosesTheShownPopupOrAllOfThem()
		{
			Play p = new Play("framework");
			seldenixPopupManager pm = seldenixPopupManager.GetInstance();
			var pressed = new List<eSELDENIX_POPUP_BUTTON>();
			Func<eSELDENIX_POPUP_BUTTON, bool> cb = b => { pressed.Add(b); return true; };
			// Three popups are queued: OK is shown first, then wait, then the rentatia message.
			Call(p, () =>
			{
				pm.ShowPopup(eSELDENIX_POPUP.POPUP_OK, Text("COMMON_OK"), cb);
				pm.ShowPopup(eSELDENIX_POPUP.POPUP_WAIT, null, cb);
				pm.ShowPopup(eSELDENIX_POPUP.POPUP_RENTATIA_MSG, Text("COMMON_OK"), cb);
			}, 60);
			// ForceClose(false) closes only the shown popup and lets the next one appear;
			// ForceClose(true) closes it and drops the rest, so the rentatia message is never
			// shown.
			var lines = Call(p, () => pm.ForceClose(false), 60);
			Play.Has(lines, "hide popup_ok");
			Play.Has(lines, "show popup_wait");
			lines = Call(p, () => pm.ForceClose(true), 60);
			Play.Has(lines, "hide popup_wait");
			Play.Lacks(lines, "show popup_rentatia_msg");
			// Only two callbacks run, each with NONE, though three popups were queued.
			Assert.Equal(new[] { eSELDENIX_POPUP_BUTTON.NONE, eSELDENIX_POPUP_BUTTON.NONE }, pressed);
		}

		[Fact]
		public void NativeBridgeCallsArePrinted()
		{
			Play p = new Play("framework");
			const string bridge = "android com.dalberix.seldenixUnityPlayerActivity.";
			seldenixPlugins plugins = null;
			// Creating the plugins instance registers its listener with the activity at once,
			// before any frame.
			var lines = Call(p, () => plugins = seldenixPlugins.Instance(), 0);
			Play.Has(lines, bridge + "registerUnityListener(seldenixPlugins_Listener)");
			lines = Call(p, () =>
			{
				// The rectangle's x of 10.7 reaches the bridge as 10.
				plugins.SetWebViewRectInPixels(new Rect(10.7f, 20, 300, 200));
				plugins.OpenURL("http://example.com/page");
				plugins.PreloadURL("http://example.com/next");
				plugins.OpenHtml("<p>hi</p>");
				plugins.OpenFacebook("dalberix");
				plugins.ShowWebView();
				plugins.OpenStore("123", "com.example.app");
				plugins.SendMail("a@example.com", "", "body", "subject", "");
				plugins.ShowToast("hello");
				// The bridge answers each call with a default value, so these queries give false,
				// 0 and null.
				Assert.False(plugins.HasStoreAccount());
				Assert.Equal(0UL, plugins.GetFreeSpace());
				Assert.False(plugins.Unzip("data.zip"));
				Assert.Null(plugins.GetNetworkOperatorName());
			}, 0);
			Play.Has(lines, bridge + "SetWebViewRect(10, 20, 300, 200)");
			Play.Has(lines, bridge + "openURL(http://example.com/page)");
			Play.Has(lines, bridge + "preloadURL(http://example.com/next)");
			Play.Has(lines, bridge + "openHTML(<p>hi</p>)");
			Play.Has(lines, bridge + "openFacebook(dalberix)");
			Play.Has(lines, bridge + "displayWebView()");
			// OpenStore is printed as a url line with a market link to the package, the way
			// Application.OpenURL prints, not as a bridge call.
			Play.Has(lines, "url market://details?id=com.example.app");
			Play.Has(lines, bridge + "sendMail(a@example.com, , body, subject, )");
			Play.Has(lines, bridge + "showToast(hello)");
			// GetFreeSpace passes true, which C# formats as True.
			Play.Has(lines, bridge + "DiskUtils_getFreeSpace(True)");

			// The native side answers through messages sent by name to the listener.
			Assert.False(plugins.isReady());
			// LoadCompleteWithError is private and is reached by reflection, as a native message
			// sent by name would reach it; with "NO", isReady turns true and isError stays false.
			typeof(seldenixPluginListener).GetMethod("LoadCompleteWithError", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(seldenixPlugins.getListener(), new object[] { "NO" });
			Assert.True(plugins.isReady());
			Assert.False(plugins.isError());
			// LaunchApp logs its JSON argument and closes the web view.
			lines = Call(p, () => seldenixPlugins.getCommandListener().LaunchApp("{}"), 0);
			Play.Has(lines, "log launch app = {}");
			Play.Has(lines, bridge + "closeWebView()");
		}

		[Fact]
		public void VideoCallsGoThroughTheBridge()
		{
			Play p = new Play("framework");
			const string video = "android com.dalberix.plugins.webview.seldenixVideoDialog.";
			var lines = Call(p, () =>
			{
				seldenixVideo v = seldenixVideo.Instance();
				v.openVideo(new Rect(0, 0, 640, 480));
				v.playVideo("http://example.com/v.mp4", 0);
				v.pauseVideo();
				v.resumeVideo();
				Assert.False(v.isVideoPlaying());
				v.closeVideo();
			}, 0);
			// The activity object is printed as its type name, because the argument list is built
			// from each argument's ToString.
			Play.Has(lines, video + "registerMainActivity(UnityEngine.AndroidJavaObject)");
			// The Rect reaches openVideo as its four numbers, x, y, width and height.
			Play.Has(lines, video + "openVideo(0, 0, 640, 480)");
			Play.Has(lines, video + "playVideo(http://example.com/v.mp4, 0)");
			Play.Has(lines, video + "pauseVideo()");
			Play.Has(lines, video + "resumeVideo()");
			Play.Has(lines, video + "closeVideo()");
		}

		[Fact]
		public void ProjectSettingsReadAsAbsentAndEmpty()
		{
			new Play("framework");
			// With no project settings present, the market key reads as missing and its string as
			// empty.
			Assert.False(seldenixProjectPrefs.HasKey(eSELDENIX_PREF.MARKET));
			Assert.Equal("", seldenixProjectPrefs.GetString(eSELDENIX_PREF.MARKET));
		}

		[Fact]
		public void InputLocksHoldThePopupButtonsAndTheirKey()
		{
			Play p = new Play("framework");
			seldenixPopupManager pm = seldenixPopupManager.GetInstance();
			eSELDENIX_POPUP_BUTTON pressed = eSELDENIX_POPUP_BUTTON.NONE;
			Call(p, () => pm.ShowPopup(eSELDENIX_POPUP.POPUP_OK, Text("COMMON_OK"), b => { pressed = b; return true; }), 60);
			// While seldenixInput is locked, the OK tap neither closes the popup nor calls back;
			// after Unlock the same tap does both.
			seldenixInput.Lock();
			Play.Lacks(Tap(p, "popup_ok_ok"), "hide popup_ok");
			seldenixInput.Unlock();
			Play.Has(Tap(p, "popup_ok_ok"), "hide popup_ok");
			Assert.Equal(eSELDENIX_POPUP_BUTTON.OK, pressed);

			Assert.False(seldenixChildSecurity.IsVisible());
			// The first key to lock owns the lock and gets true; another key is refused and reads
			// as locked, while the owner does not.
			Assert.True(seldenixLockInput.Lock("menu"));
			Assert.False(seldenixLockInput.Lock("game"));
			Assert.True(seldenixLockInput.isLockedForKey("game"));
			Assert.False(seldenixLockInput.isLockedForKey("menu"));
			// Unlocking with a key that does not own the lock leaves it in place, still saved
			// under seldenix_input; the owner's Unlock removes the saved key.
			seldenixLockInput.Unlock("game");
			Assert.Equal("menu", PlayerPrefs.GetString("seldenix_input"));
			seldenixLockInput.Unlock("menu");
			Assert.True(seldenixLockInput.isUnlocked());
			Assert.False(PlayerPrefs.HasKey("seldenix_input"));
		}

		[Fact]
		public void DebugErrorsGoToTheAndroidLog()
		{
			Play p = new Play("framework");
			var lines = Call(p, () => { seldenixDebug.Log("quiet"); seldenixDebug.LogError("oops"); }, 0);
			// Log prints nothing, and LogError reaches the bridge as android.util.Log.e with the
			// tag DalberixLog, so exactly one line is printed.
			Assert.Equal(new[] { "android android.util.Log.e(DalberixLog, oops)" }, lines);
		}

		/// <summary>
		/// A proxy on 127.0.0.1: it opens the tunnel a CONNECT asks for with the given certificate, answers each request
		/// with the given body and keeps the request lines, the tunnel's and the one inside it.
		/// </summary>
		static TcpListener Server(string body, List<string> requests, X509Certificate2 certificate)
		{
			// Port 0 lets the system choose a free port; LocalEndpoint later gives the address to
			// put in http_proxy.
			TcpListener server = new TcpListener(IPAddress.Loopback, 0);
			server.Start();
			Task.Run(() =>
			{
				try
				{
					while (true)
						using (TcpClient c = server.AcceptTcpClient())
						{
							Stream s = c.GetStream();
							StreamReader r = new StreamReader(s);
							string line = r.ReadLine();
							lock (requests) requests.Add(line);
							// Headers are read and dropped up to the blank line that ends them.
							while (r.ReadLine() != "") { }
							if (line.StartsWith("CONNECT "))
							{
								// After the 200 answer to CONNECT, the same connection carries
								// TLS, so the real request line is read through the SslStream.
								s.Write(Encoding.ASCII.GetBytes("HTTP/1.1 200 Connection established\r\n\r\n"));
								SslStream tls = new SslStream(s);
								tls.AuthenticateAsServer(certificate);
								s = tls;
								r = new StreamReader(s);
								lock (requests) requests.Add(r.ReadLine());
								while (r.ReadLine() != "") { }
							}
							// Content-Length is body.Length in characters, which equals the bytes
							// sent for ASCII bodies such as OK and ERROR; the reply goes through
							// the TLS stream when there was a tunnel.
							s.Write(Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n" + body));
							s.Flush();
						}
				}
				catch (SocketException) { }	// stopped
			});
			return server;
		}

		/// <summary>A certificate for host, trusted by this machine's user until it is removed from the store.</summary>
		static X509Certificate2 Trusted(string host, X509Store store)
		{
			// Self-signed for host, with host also as a DNS subject alternative name, the name an
			// HTTPS client checks; the basic-constraints extension marks it as a CA.
			CertificateRequest request = new CertificateRequest("CN=" + host, RSA.Create(2048), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
			SubjectAlternativeNameBuilder names = new SubjectAlternativeNameBuilder();
			names.AddDnsName(host);
			request.CertificateExtensions.Add(names.Build());
			request.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
			X509Certificate2 certificate;
			// Valid from a day before now to a day after. The made certificate is loaded back from
			// its PKCS#12 export, a copy with its private key for AuthenticateAsServer, and the
			// temporary one is disposed.
			using (X509Certificate2 made = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(1)))
				certificate = X509CertificateLoader.LoadPkcs12(made.Export(X509ContentType.Pfx), null);
			// Added to the current user's Root store so the HTTPS client accepts the proxy's
			// certificate; the test removes it in finally.
			store.Add(certificate);
			return certificate;
		}

		static void SignUp(Play p)
		{
			webservice_put w = GameObject.Find("webservice").GetComponent<webservice_put>();
			// Both flags are cleared first, so the wait below ends only on this request's reply.
			enteremailmodule.ErrorDisplay = enteremailmodule.GoodDisplay = false;
			w.StartCoroutine(webservice_put.SOWS_RegisterEmail("kid@example.com", "kidecook", "1.0"));
			// The request runs on a background task, so each frame is followed by a 10 ms sleep,
			// for at most 500 frames, about five seconds of sleeping.
			for (int i = 0; i < 500 && !enteremailmodule.ErrorDisplay && !enteremailmodule.GoodDisplay; i++)
			{
				p.Do("frames 1");
				System.Threading.Thread.Sleep(10);
			}
		}

		[Fact]
		public void EmailSignUpSendsTheAddressAndReadsTheReply()
		{
			Play p = new Play("framework");
			// These three saved values come back in last-name as dalberix_googleplay_42.
			PlayerPrefs.SetString("publisher", "dalberix");
			PlayerPrefs.SetString("market", "googleplay");
			PlayerPrefs.SetString("appid", "42");
			var requests = new List<string>();
			X509Store store = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
			store.Open(OpenFlags.ReadWrite);
			X509Certificate2 certificate = Trusted("www.dalberix.com", store);
			TcpListener good = Server("OK", requests, certificate), bad = Server("ERROR", requests, certificate);
			string proxy = Environment.GetEnvironmentVariable("http_proxy");
			try
			{
				// WWW reads http_proxy when the request is made, so setting it here routes this
				// sign-up through the good server.
				Environment.SetEnvironmentVariable("http_proxy", "http://" + good.LocalEndpoint);
				SignUp(p);
				Assert.True(enteremailmodule.GoodDisplay);
				Assert.False(enteremailmodule.ErrorDisplay);
				// Sent over TLS: the proxy only sees the host it opens the tunnel to.
				Assert.Equal("CONNECT www.dalberix.com:443 HTTP/1.1", requests[0]);
				// first-name carries Android and host, with spaces sent as +; lang=en matches the
				// English system language, and the address's @ is sent as %40.
				Assert.StartsWith("GET /in-game/register-email.php?email=kid%40example.com&first-name=Android+-+host&last-name=dalberix_googleplay_42&lang=en&app=kidecook&app-version=1.0", requests[1]);

				// The bad server answers ERROR, which the sign-up shows as the error display.
				Environment.SetEnvironmentVariable("http_proxy", "http://" + bad.LocalEndpoint);
				SignUp(p);
				Assert.True(enteremailmodule.ErrorDisplay);
				Assert.False(enteremailmodule.GoodDisplay);
			}
			finally
			{
				// Puts back the earlier proxy setting; when there was none, proxy is null and
				// SetEnvironmentVariable with null deletes the variable.
				Environment.SetEnvironmentVariable("http_proxy", proxy);
				good.Stop();
				bad.Stop();
				store.Remove(certificate);
				store.Close();
			}
		}

		[Fact]
		public void AnchorsKeepToTheScreenEdgesWhenTheScreenChanges()
		{
			Play p = new Play("framework");
			// At width 1024 the east anchor sits at x 4/3.
			Assert.Equal(new Vector3(4f / 3f, 0, 0), GameObject.Find("anchor_E").transform.position);
			try
			{
				// At width 1536 the east and west anchors go to x ±2, which is 4/3 scaled by
				// 1536/1024.
				Screen.width = 1536;
				var lines = p.Do("frames 1");
				Play.Has(lines, "move anchor_E 2 0");
				Play.Has(lines, "move anchor_NE 2 1");
				Play.Has(lines, "move anchor_SE 2 -1");
				Play.Has(lines, "move anchor_W -2 0");
				Play.Has(lines, "move anchor_SW -2 -1");
				Play.Has(lines, "move anchor_special -2 1");
				// The space after anchor_N keeps the anchor_NE line from counting.
				Play.Lacks(lines, "move anchor_N ");
			}
			finally { Screen.width = 1024; }
			// With the width back at 1024, setting the work-table state moves anchor_special's y
			// from 1 to -2 on the next frame.
			MyProject.Common.KidECook_globales.state_tabledetravail = 1;
			Play.Has(p.Do("frames 1"), "move anchor_special -2 -2");
		}

		[Fact]
		public void BackgroundMusicStopsStartsFadesPausesAndResumes()
		{
			Play p = new Play("framework");
			AudioSource music = GameObject.Find("BGM").GetComponent<AudioSource>();
			// Each music call gets one frame and the fades 30, after which the volume is exactly 0
			// and 0.7; Resume sets 1, not 0.7.
			Play.Has(Call(p, KidECook_BGM.StopMusic, 1), "stop cachecache_theme");
			Play.Has(Call(p, KidECook_BGM.StartMusic, 1), "sound cachecache_theme");
			Call(p, () => KidECook_BGM.FadeOut(), 30);
			Assert.Equal(0f, music.volume);
			Call(p, () => KidECook_BGM.FadeIn(), 30);
			Assert.Equal(0.7f, music.volume);
			Call(p, KidECook_BGM.Pause, 1);
			Assert.Equal(0f, music.volume);
			Call(p, KidECook_BGM.Resume, 1);
			Assert.Equal(1f, music.volume);
		}

		[Fact]
		public void BackButtonClicksAndLoadsTheHub()
		{
			Play p = new Play("framework");
			// The back button plays its click and loads the hub scene, oxybulmenu.
			var lines = p.Do("tap backtooxybul");
			Play.Has(lines, "sound click1");
			Play.Has(lines, "scene oxybulmenu");
		}
	}
}
