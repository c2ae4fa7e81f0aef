/*
 * Fills the information screen with the app-name string and the executing assembly's version,
 * formatted through the InformationVersion resource. Unlike the other screens, it does not check
 * CurrentService, so it renders even without a service.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using System.Reflection;

namespace MivaDex
{
    /// <summary>
    /// Shows the app's name and its version, read from the assembly as Login reads it. Makes no
    /// service call.
    /// </summary>
    public class FragmentInformation : BaseFragment
    {
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View CurrentView = inflater.Inflate(Resource.Layout.FragmentInformation, container, false);

            TextView TxtInformationAppName = CurrentView.FindViewById<TextView>(Resource.Id.TxtInformationAppName);
            TextView TxtInformationVersion = CurrentView.FindViewById<TextView>(Resource.Id.TxtInformationVersion);

            // AssemblyName.Version has all four parts, so its ToString gives a four-part text such
            // as 1.2.0.0.
            AssemblyName oAssemblyName = Assembly.GetExecutingAssembly().GetName();

            TxtInformationAppName.Text = Resources.GetText(Resource.String.app_name);
            TxtInformationVersion.Text = string.Format(Resources.GetText(Resource.String.InformationVersion), oAssemblyName.Version.ToString());

            return CurrentView;
        }
    }
}
