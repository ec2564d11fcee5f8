using UnityEngine;


public class NavigationArrow : MonoBehaviour
{
    public GameObject arrow;

    public GameObject musteri;
    public GameObject hedef;

    // Hızlılık Ayarı
    public float speed = 5;
    bool control = true;

    void Start()
    {


    }

    void FixedUpdate()
    {
        // Lookups repeat every fixed step until the passenger is active; then its reference stays
        // fixed, and the destination is looked up until it is found.
        if (control)
        {
            musteri = GameObject.Find("m0");
            hedef = GameObject.Find("h0");

            // Taxi İş aktif ise kontrol iptaldir
            if (musteri != null && musteri.activeSelf)
            {
                control = false;
            }
        }
        else if (hedef == null)
        {
            hedef = GameObject.Find("h0");
        }

        // Ok'un musteriye yada hedefe donmesi
        if (musteri != null && musteri.activeSelf)
        {
            GameLayer.Navigate(arrow, musteri, speed);

        }
        else if (hedef != null && hedef.activeSelf)
        {
            GameLayer.Navigate(arrow, hedef, speed);

        }


    }
}
