// Backend replacement stand-in: runs the app's server on BACKEND_SERVER (default http://127.0.0.1:5080) until stopped.
using BackendReplacement;

var app = BackendServer.Start(BackendServer.DefaultUrl);
app.WaitForShutdown();
