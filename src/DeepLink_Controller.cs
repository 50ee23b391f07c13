/*
 * Routes Android deep links to app screens. Start and every resume call Redirect, which acts only
 * when the link differs from the static redirectedURL. The link is split on '/' and '?', and the
 * fourth piece picks the route. The chosen handler pushes a scene or overlay through
 * All_Controller, often after storing IDs on it. Account screens check PlayerPrefs IsLoggedIn and
 * otherwise open Login naming the target scene.
 */
using UnityEngine;

[System.Serializable]
public class DeepLink_Controller : MonoBehaviour{
    private string url;
    // The last link redirected to: Home (and so Start) comes back often, and a resume keeps the link.
    public static string redirectedURL;
    private string page;
    private string userId;
    private All_Controller allController;
    
    public virtual void Start () {
        allController = (All_Controller)GameObject.Find("All_Controller").GetComponent(typeof(All_Controller));
        url = AndroidDeepLink.GetURL();
        print ("DeepLink test: " + url);
        Redirect();
    }
    
    public virtual void Update () {
    }
    
    public virtual void OnApplicationPause (bool pause) {
        // Unity passes false when the app resumes, so only a return to the foreground rechecks the
        // link.
        if (!pause) {
            Redirect();
        }
    }
    
    public virtual void Redirect () {
        string transID;
        string orderID;
        url = AndroidDeepLink.GetURL();
        if (url != null && url != redirectedURL) {
            redirectedURL = url;
            print ("Resume + redirected by URL: " + url);
            var segments = url.Split(new char[] {'/', '?'});
            if (segments.Length < 4)
                return;
            if (segments[3] == "p") {
                string id;
                if (segments.Length < 5)
                    return;
                    if (url.IndexOf("#tabs-2") >= 0) {
                        if (segments[4].Length < 31)
                            return;
                        // Drops the trailing 7-character "#tabs-2", which stays in the piece
                        // because '#' is not a separator, and keeps the 24 characters before it;
                        // the 31-character minimum keeps the start index non-negative.
                        id = segments[4].Substring(segments[4].Length-31, 24);
                        allController.PushOverlay("Product Detail", "{ID:" + QuoteValue(id) + ",tab:description}");
                    } else if (url.IndexOf("#tabs-3") >= 0) {
                        if (segments[4].Length < 31)
                            return;
                        id = segments[4].Substring(segments[4].Length-31, 24);
                        allController.productTab = "question";
                        allController.PushOverlay("Product Detail", "{ID:" + QuoteValue(id) + ",tab:description}");
                    } else {
                        if (segments[4].Length < 24)
                            return;
                        // Without a tab fragment, the ID is the last 24 characters of the piece.
                        id = segments[4].Substring(segments[4].Length-24);
                        allController.PushOverlay("Product Detail", "{ID:" + QuoteValue(id) + ",tab:description}");
                    }
            }
            else if (segments[3] == "u") {
            }
            else if (segments[3] == "search") {
                // Reads the category from the "categories[]" value via AndroidDeepLink rather than
                // from the path.
                var category = AndroidDeepLink.GetValueInString("categories[]");
                GoToCategory(category);
            }
            else if (segments[3] == "order") {
                orderID = AndroidDeepLink.GetValueInString("transaction_id");
                allController.transactionId = orderID;
                allController.PushScene("Status Order", null);
            }
            else if (segments[3] == "konfirmasi_pembayaran") {
                transID = AndroidDeepLink.GetValueInString("transaction_id");
                allController.transactionId = transID;
                allController.PushOverlay("Konfirmasi Pembayaran", "{ID:" + QuoteValue(transID) + "}");
            }
            else if (segments[3] == "konfirmasi_penerimaan") {
                if (segments.Length < 5)
                    return;
                // A piece like "id=ABC" yields "ABC"; anything after a second '=' is dropped.
                var transParts = segments[4].Split(new char[] {'='});
                if (transParts.Length < 2)
                    return;
                transID = transParts[1];
                print ("DeepLink: " + transID); 
                // The colour string and transaction ID are stored on All_Controller whether or not
                // the user is logged in.
                allController.statusTimeColor = "RGBA(0.863, 0.847, 0.247, 1.000)";
                allController.transactionProductId = transID;
                if (PlayerPrefs.GetInt("IsLoggedIn") == 1)
                    GoToPage("Detail Transaksi");
                else
                    GoToLogin("Detail Transaksi");
            }
            else if (segments[3] == "dashboard") {
                if (segments.Length < 5)
                    return;
                if (segments[4] == "withdraw") {
                    if (PlayerPrefs.GetInt("IsLoggedIn") == 1)
                        allController.PushScene("Tarik Uang", null);
                    else
                        GoToLogin("Tarik Uang");
                } else if (segments[4] == "inbox") {
                    if (PlayerPrefs.GetInt("IsLoggedIn") == 1)
                        allController.PushScene("Inbox", null);
                    else
                        GoToLogin("Inbox");
                } else if (segments[4] == "transaction") {
                    if (PlayerPrefs.GetInt("IsLoggedIn") == 1)
                        allController.PushScene("Transaksi", null);
                    else
                        GoToLogin("Transaksi");
                } else if (segments[4] == "product" && segments.Length > 5 && segments[5] == "sell") {
                	AddProductToSell();
                }
            }
        }
    }
    
    public virtual void GoToProductDetail (string id, string tab) {
        allController.productID = id;
        allController.productTab = tab;
        allController.prevSceneName = "Home";
        // Loads the scene directly, bypassing PushScene, after storing the ID, the tab and a Home
        // return target on All_Controller.
        Application.LoadLevel("Product Detail");
    }
    
    public virtual void GoToProductDetail (string id) {
        GoToProductDetail(id, string.Empty);
    }
    
    public virtual void GoToPage (string scene) {
        allController.prevSceneName = "Home";
        Application.LoadLevel(scene);
    }
    
    public virtual void GoToCategory (string category) {
        // The index is fixed at 7 for links, unlike Category_Button, which sends its own id.
        allController.PushScene("Product", "{category:" + QuoteValue(category) + ", index:" + 7 + "}");
    }
    
    /// <summary>
    /// Backslashes are doubled before quotes are escaped; in the reverse order, the backslash added
    /// for a quote would be doubled too. Example: a"b becomes "a\"b", and null becomes "".
    /// </summary>
    private static string QuoteValue (string value) {
        if (value == null)
            value = string.Empty;
        return "\"" + value.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
    }
    
    public virtual void GoToLogin (string nextScene) {
        // The target scene name travels as the next field of the overlay's argument string.
        allController.PushOverlay("Login", "{next:\"" + nextScene + "\"}");
    }
    
    public virtual void AddProductToSell () {
        // Unlike the other routes, this reloads Home rather than pushing a screen, leaving Produk
        // Saya in prevSceneName.
        allController.prevSceneName = "Produk Saya";
        Application.LoadLevel("Home");
    }
}
