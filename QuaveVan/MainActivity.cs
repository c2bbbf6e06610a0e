/*
 * Android launcher activity that stores itself in a static Instance, routes Android unhandled
 * exceptions to the error helper and turns on WebView debugging only in debuggable builds. It also
 * builds a Google sign-in client when a client id is configured. GoogleSignIn stores the caller's
 * callback and starts the sign-in screen; OnActivityResult turns the result into a SocialLoginInfo
 * and passes it to that callback. If no client id is set, googleApiClient stays null, and
 * GoogleSignIn and GoogleSignOut hand the resulting exception to ManageException.
 */
using Android.Content;
using Android.Content.PM;
using Android.Gms.Auth.Api;
using Android.Gms.Auth.Api.SignIn;
using Android.Gms.Common;
using Android.Gms.Common.Apis;
using Android.OS;
using Android.Runtime;
using Android.Webkit;
using AndroidX.AppCompat.App;
using QuaveVan.Models;
using QuaveVan.Helpers;

namespace QuaveVan;

[global::Android.App.ActivityAttribute(Theme = "@style/Maui.SplashTheme", MainLauncher = true, LaunchMode = LaunchMode.SingleTop, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.UiMode | ConfigChanges.ScreenLayout | ConfigChanges.SmallestScreenSize | ConfigChanges.Density)]
public class MainActivity : MauiAppCompatActivity
{
    /// <summary>
    /// Lets OnActivityResult tell the sign-in result apart from results with other request codes.
    /// </summary>
    const int REQUEST_CODE_AUTH = 1;

    /// <summary>
    /// Set in OnCreate, so it refers to the most recently created activity.
    /// </summary>
    public static MainActivity Instance { get; internal set; }

    private GoogleSignInOptions googleSignInOptions;
    private GoogleApiClient googleApiClient;
    /// <summary>
    /// Holds only the latest caller; a second GoogleSignIn before a result arrives replaces the
    /// first callback.
    /// </summary>
    private Action<SocialLoginInfo> googleSignInCallback;

    protected override void OnCreate(Bundle savedInstanceState)
    {
        Helpers.Logger.Instance.Debug(this);

        Instance = this;

        AndroidEnvironment.UnhandledExceptionRaiser += UnhandledExceptionRaiser;

        // This enables WebView debugging in Google Chrome's DevTools for all WebViews in the app,
        // in debuggable builds only.
        Android.Webkit.WebView.SetWebContentsDebuggingEnabled((ApplicationInfo.Flags & ApplicationInfoFlags.Debuggable) != 0);

        // Forces light mode regardless of the system setting; it is set before base.OnCreate
        // builds the activity.
        AppCompatDelegate.DefaultNightMode = AppCompatDelegate.ModeNightNo;

        base.OnCreate(savedInstanceState);

        InitGoogleSignIn();
    }

    protected override void OnDestroy()
    {
        // The handler added in OnCreate is removed, so a destroyed activity is neither kept nor
        // called.
        AndroidEnvironment.UnhandledExceptionRaiser -= UnhandledExceptionRaiser;

        base.OnDestroy();
    }

    private void UnhandledExceptionRaiser(object sender, RaiseThrowableEventArgs e)
    {
        Helpers.Logger.Instance.Error(this, e.Exception);
        Helpers.ErrorHelper.ManageException(this, e.Exception);
    }

    private void InitGoogleSignIn()
    {
        Helpers.Logger.Instance.Debug(this);

        try
        {
            // A null or empty client id skips setup entirely, leaving both fields null.
            if (!string.IsNullOrEmpty(Configuration.Instance.GoogleClientId))
            {
                // RequestIdToken fills account.IdToken and RequestEmail fills account.Email, which
                // OnActivityResult later reads.
                googleSignInOptions = new GoogleSignInOptions.Builder(GoogleSignInOptions.DefaultSignIn)
                    .RequestIdToken(Configuration.Instance.GoogleClientId)
                    .RequestEmail()
                    .Build();

                googleApiClient = new GoogleApiClient.Builder(this)
                    .AddApi(Auth.GOOGLE_SIGN_IN_API, googleSignInOptions)
                    .Build();
            }
        }
        catch (Exception ex)
        {
            Helpers.ErrorHelper.ManageException(this, ex);
        }
    }

    public void GoogleSignIn(Action<SocialLoginInfo> callback)
    {
        Helpers.Logger.Instance.Debug(this);

        try
        {
            googleSignInCallback = callback;

            googleApiClient.Connect();

            var signInIntent = Auth.GoogleSignInApi.GetSignInIntent(googleApiClient);
            StartActivityForResult(signInIntent, REQUEST_CODE_AUTH);
        }
        catch (Exception ex)
        {
            Helpers.ErrorHelper.ManageException(this, ex);
        }
    }

    public async Task GoogleSignOut()
    {
        Helpers.Logger.Instance.Debug(this);

        try
        {
            // Sign-out and disconnect run only on a connected client; otherwise the call does
            // nothing.
            if (googleApiClient.IsConnected)
            {
                await Auth.GoogleSignInApi.SignOut(googleApiClient);
                googleApiClient.Disconnect();
            }
        }
        catch (Exception ex)
        {
            Helpers.ErrorHelper.ManageException(this, ex);
        }
    }

    protected override void OnActivityResult(int requestCode, Android.App.Result resultCode, Intent data)
    {
        base.OnActivityResult(requestCode, resultCode, data);

        Helpers.Logger.Instance.Debug(this);

        // Results with any other request code are left to the base class.
        if (requestCode == REQUEST_CODE_AUTH)
        {
            GoogleSignInResult result = Auth.GoogleSignInApi.GetSignInResultFromIntent(data);

            // This stays null on cancel or failure, so the callback receives null rather than
            // being skipped.
            SocialLoginInfo socialLoginInfo = null;

            if (result.IsSuccess)
            {
                var account = result.SignInAccount;

                socialLoginInfo = new SocialLoginInfo
                {
                    Id = account.Id,
                    Email = account.Email,
                    FirstName = account.GivenName,
                    LastName = account.FamilyName,
                    IdToken = account.IdToken
                };
            }

            // The callback is not cleared after the call, so it remains stored until the next
            // GoogleSignIn.
            googleSignInCallback?.Invoke(socialLoginInfo);
        }
    }
}
