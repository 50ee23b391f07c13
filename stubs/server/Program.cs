// Backend replacement stand-in: runs the app's server on SYLELIN_SERVER (default http://127.0.0.1:5080) until stopped.
using SylelinBackend;

var app = SylelinServer.Start(SylelinServer.DefaultUrl);
app.WaitForShutdown();
