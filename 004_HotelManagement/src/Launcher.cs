/*
 * Starts a local server script on a free loopback port and opens a browser window pointed at it.
 * Main finds server.js, launches it in a hidden process, waits briefly, then opens the page in
 * Edge app mode or the default browser. If the script is missing or the server fails to start, a
 * message box is shown and the browser is not opened.
 */
using System;
using System.Net;

internal class Launcher
{
    [STAThread]
    private static void Main()
    {
        // The port is picked before the server starts and passed to it as --port, so the server
        // and the browser URL use the same number.
        int serverPort = GetFreePort();
        string baseDir = AppDomain.CurrentDomain.BaseDirectory;
        string serverJsPath = System.IO.Path.Combine(baseDir, "server.js");

        // The executable's folder is tried first; if server.js is not there, both the script path
        // and the working directory switch to the current directory.
        if (!System.IO.File.Exists(serverJsPath))
        {
            // Try looking in current directory
            serverJsPath = System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(), "server.js");
            baseDir = System.IO.Directory.GetCurrentDirectory();
        }

        if (!System.IO.File.Exists(serverJsPath))
        {
            System.Windows.Forms.MessageBox.Show("server.js not found in current directory. Please make sure the server files are located next to this executable.", "Error");
            return;
        }

        // 1. Start Node.js Backend locally on port serverPort
        string antigravityPath = @"C:\Users\Operator\AppData\Local\Programs\antigravity\Antigravity.exe";
        if (!System.IO.File.Exists(antigravityPath))
        {
            string userProfile = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            antigravityPath = System.IO.Path.Combine(userProfile, @"AppData\Local\Programs\antigravity\Antigravity.exe");
        }

        System.Diagnostics.ProcessStartInfo nodeInfo = new System.Diagnostics.ProcessStartInfo();
        if (System.IO.File.Exists(antigravityPath))
        {
            nodeInfo.FileName = antigravityPath;
            nodeInfo.Arguments = string.Format("\"{0}\" --port {1}", serverJsPath, serverPort);
            // With ELECTRON_RUN_AS_NODE set, the Electron executable runs server.js as a plain
            // Node runtime instead of opening its own window. The variable only takes effect
            // because UseShellExecute is false.
            nodeInfo.EnvironmentVariables["ELECTRON_RUN_AS_NODE"] = "1";
            nodeInfo.UseShellExecute = false;
        }
        else
        {
            // Fallback to system command agy-node
            nodeInfo.FileName = "cmd.exe";
            nodeInfo.Arguments = string.Format("/c agy-node \"{0}\" --port {1}", serverJsPath, serverPort);
            nodeInfo.UseShellExecute = false;
        }
        nodeInfo.CreateNoWindow = true;
        nodeInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
        // Relative paths inside the script resolve against the folder where server.js was found.
        nodeInfo.WorkingDirectory = baseDir;

        try
        {
            // Process.Start does not wait for the server, so the server process keeps running
            // after this launcher exits.
            System.Diagnostics.Process.Start(nodeInfo);
        }
        catch (Exception ex)
        {
            System.Windows.Forms.MessageBox.Show("Failed to start background server: " + ex.Message, "Error");
            return;
        }

        // Wait slightly for server to initialize
        System.Threading.Thread.Sleep(800);

        // 2. Open Website
        string edgePath = @"C:\Program Files (x86)\Microsoft\Edge\Application\msedge.exe";
        // When Edge is not at the fixed path, the URL is started on its own and the shell hands it
        // to the default browser.
        if (!System.IO.File.Exists(edgePath))
        {
            try
            {
                System.Diagnostics.Process.Start(string.Format("http://localhost:{0}", serverPort));
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Failed to open web browser: " + ex.Message, "Error");
            }
        }
        else
        {
            try
            {
                System.Diagnostics.ProcessStartInfo edgeInfo = new System.Diagnostics.ProcessStartInfo();
                edgeInfo.FileName = edgePath;
                // --app opens the page in a window without tabs or an address bar.
                edgeInfo.Arguments = string.Format("--app=http://localhost:{0}", serverPort);
                System.Diagnostics.Process.Start(edgeInfo);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Failed to launch Edge App Mode: " + ex.Message, "Error");
            }
        }
    }

    private static int GetFreePort()
    {
        try
        {
            // Binding to port 0 makes the OS assign an unused loopback port. The port is read back
            // from LocalEndpoint, then Stop frees it for the server.
            System.Net.Sockets.TcpListener listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
        catch
        {
            // If the listener cannot bind, port 3000 is returned instead.
            return 3000; // safe default
        }
    }
}
