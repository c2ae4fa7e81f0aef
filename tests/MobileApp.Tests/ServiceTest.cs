using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Device;
using MobileServices;

namespace MobileApp.Tests
{
    /// <summary>
    /// Base for tests that drive the phone against the service stand-in: each test gets the service on a free
    /// loopback port, seeded afresh, and a phone with an empty data folder.
    /// </summary>
    public abstract class ServiceTest : IDisposable
    {
        protected readonly string DataFolder = Path.Combine(Path.GetTempPath(), "device-" + Guid.NewGuid().ToString("N"));
        protected readonly int Port;
        protected Server CurrentServer;
        protected Phone CurrentPhone;

        protected ServiceTest() : this(string.Empty)
        {
        }

        protected ServiceTest(string ClientVersion)
        {
            TcpListener oListener = new TcpListener(IPAddress.Loopback, 0);
            oListener.Start();
            Port = ((IPEndPoint)oListener.LocalEndpoint).Port;
            oListener.Stop();

            CurrentServer = new Server(Port, ClientVersion);
            CurrentServer.Start();
            CurrentPhone = new Phone(DataFolder);
        }

        /// <summary>Starts the phone and signs in on Login; returns the screen after the sign-in.</summary>
        protected string SignIn(string Username, string Password, bool StaySignedIn = false)
        {
            CurrentPhone.Start();
            CurrentPhone.Execute("type edtServer http://127.0.0.1:" + Port);
            CurrentPhone.Execute("type edtUsername " + Username);
            CurrentPhone.Execute("type edtPassword " + Password);
            if (StaySignedIn)
            {
                CurrentPhone.Execute("click chkStaySignedIn");
            }
            return CurrentPhone.Execute("click btnLogin");
        }

        /// <summary>Logs out and signs in as another account on the same phone.</summary>
        protected string SwitchTo(string Username, string Password)
        {
            CurrentPhone.Execute("menu MenuLogout");
            CurrentPhone.Execute("type edtServer http://127.0.0.1:" + Port);
            CurrentPhone.Execute("type edtUsername " + Username);
            CurrentPhone.Execute("type edtPassword " + Password);
            return CurrentPhone.Execute("click btnLogin");
        }

        /// <summary>As the signed-in requester: a resignation request, then a change of working shift.</summary>
        protected void SubmitTwoRequests()
        {
            CurrentPhone.Execute("menu MenuResignationRequest");
            CurrentPhone.Execute("select CmbResignationType 1");
            CurrentPhone.Execute("type TxtResignationRequestNote moving abroad");
            CurrentPhone.Execute("click BtnResignationRequestSubmit");
            CurrentPhone.Execute("dialog negative");
            CurrentPhone.Execute("menu MenuChangeWorkingShiftRequest");
            CurrentPhone.Execute("select CmbWorkingShift 2");
            CurrentPhone.Execute("type TxtNote swap with a colleague");
            CurrentPhone.Execute("click BtnChangeWorkingShiftRequestSubmit");
            CurrentPhone.Execute("dialog negative");
        }

        /// <summary>Starts the phone again on the same data folder, as a restart of the device.</summary>
        protected string Restart()
        {
            CurrentPhone.Dispose();
            CurrentPhone = new Phone(DataFolder);
            return CurrentPhone.Start();
        }

        protected static string[] Lines(string Screen)
        {
            return Screen.Split('\n').Select(o => o.TrimEnd('\r')).ToArray();
        }

        /// <summary>The text after "ID: " on the screen, or null when the view is not shown.</summary>
        protected static string Value(string Screen, string Id)
        {
            string oLine = Lines(Screen).FirstOrDefault(o => o.StartsWith(Id + ": "));
            return oLine == null ? null : oLine.Substring(Id.Length + 2);
        }

        public void Dispose()
        {
            CurrentPhone.Dispose();
            CurrentServer.Dispose();
            if (Directory.Exists(DataFolder))
            {
                Directory.Delete(DataFolder, true);
            }
        }
    }
}
