/*
 * Makes the player jump at truck shops. On the first physics step after enabling, it collects
 * every TruckShop in the scene, reverses the list when the nearest one is not first, and caches
 * their polygon colliders. Each frame it pushes the player upward if the current shop is within
 * 4.5 units, its collider is enabled and the player is idle. index advances when that shop goes
 * inactive or the player leaves a trigger named "Direct".
 */
using System.Collections.Generic;
using UnityEngine;

public class PlayerAutoJump : MonoBehaviour
{
    List<GameObject> listShop;
    GameObject[] Shop;
    CharacterPhysicsController physicPlayer;
    float distance;
    PolygonCollider2D[] polygon;
    int index;
    bool findShop;

    void OnEnable()
    {
        findShop = false;
        index = 0;
    }

    void FixedUpdate()
    {
        if (!findShop)
        {
            // Set before searching, so the search runs once per enable even when no shop exists.
            findShop = true;

            listShop = new List<GameObject>();
            physicPlayer = GetComponent<CharacterPhysicsController>();
            TruckShop[] shops = FindObjectsOfType<TruckShop>();
            if (shops != null && shops.Length > 0)      // Kiểm tra màn có shop hay ko.
            {
                polygon = new PolygonCollider2D[shops.Length];
                for (int i = 0; i < shops.Length; i++)
                {
                    listShop.Add(shops[i].gameObject);
                }
                // Xác định shop bên trái hay bên phải
                float min;
                int minId = 0;
                min = Vector3.Distance(gameObject.transform.position, listShop[0].gameObject.transform.position);
                for (int i = 0; i < listShop.Count; i++)
                {
                    distance = Vector3.Distance(gameObject.transform.position, listShop[i].gameObject.transform.position);
                    if (distance < min)
                    {
                        min = distance;
                        minId = i;
                    }
                }

                // Reversing puts the nearest shop first only when it was last. With two shops that
                // covers every case; with three, a nearest shop in the middle stays in the middle.
                if (minId != 0) listShop.Reverse();

                // Lấy polygon collider để tắt tự nhảy
                for (int i = 0; i < listShop.Count; i++)
                {
                    polygon[i] = listShop[i].GetComponent<PolygonCollider2D>();
                }
            }

        }
    }

    void Update()
    {
        // listShop is null until the first FixedUpdate and empty after OnDisable, so this check
        // covers both.
        if (listShop != null && listShop.Count > 0) // Màn có shop
        {
            distance = Vector3.Distance(gameObject.transform.position, listShop[index].gameObject.transform.position);
            if (distance <= 4.5f && polygon[index].enabled == true && physicPlayer.GetState() == (int)CharacterState.Idle)
            {
                physicPlayer.AddForce(new Vector2(0, 23));
            }

            // index stops at the last shop, so it never runs past the list.
            if (!listShop[index].activeInHierarchy && index < listShop.Count - 1) index++; // destroy shop
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        // Leaving the "Direct" trigger also moves to the next shop, again stopping at the last.
        if (other.gameObject.name == "Direct" && index < listShop.Count - 1) index++;
    }


    void OnDisable()
    {
        if (listShop != null) listShop.Clear();
    }
}
