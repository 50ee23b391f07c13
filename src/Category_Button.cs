/*
 * Opens the Product scene for one home-screen category: Start finds both controllers by object
 * name, and GoToProduct needs them.
 */
using UnityEngine;

[System.Serializable]
public class Category_Button : MonoBehaviour{
    public int id;
    private All_Controller allController;
    private Home_Controller homeController;
    
    public virtual void Start () {
        allController = (All_Controller)GameObject.Find("All_Controller").GetComponent(typeof(All_Controller));
        homeController = (Home_Controller)GameObject.Find("Home_Controller").GetComponent(typeof(Home_Controller));
    }
    
    public virtual void Update () {
    }
    
    public virtual void GoToProduct () {
        // id both indexes categoryIDs and is sent as the index; if it is out of range, this
        // throws.
        allController.PushScene("Product", "{category:" + homeController.categoryIDs[id] + ", index:" + id + "}");
    }
}
