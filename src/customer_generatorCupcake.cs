/*
 * Spawns customer characters into up to four counter slots and moves each one in to order and back
 * out. Each slot's state lives in the tag of a static slot GameObject ("empty", "filled" or
 * "customerDone"), and this script only ever writes "filled". Start picks the slot objects by
 * level and launches generate_customer, which starts the per-slot coroutines at staggered times.
 * Each generate_customerN counts a customer against manager.totalCustomers, spawns a prefab on a
 * random side and stores the opposite side as its exit. Update moves live customers by their
 * slot's tag, destroys a customer once its emptied slot's customer reaches the exit, and restarts
 * that slot's coroutine.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class customer_generatorCupcake : MonoBehaviour
{
    
    /// <summary>
    /// Slot marker objects found by name in Start. Update reads their position as the walk-in
    /// target and their tag as the slot state, which decides whether the matching customer_N walks
    /// in, orders or leaves.
    /// </summary>
    public static GameObject customer1;
    public static GameObject customer2;
    public static GameObject customer3;
    public static GameObject customer4;
    /// <summary>
    /// Spawned customer instances, one per slot. Each is null until its generate_customerN
    /// coroutine instantiates it, and it is compared with null again after Destroy.
    /// </summary>
    GameObject customer_1;
    GameObject customer_2;
    GameObject customer_3;
    GameObject customer_4;
    Vector3 initial_postion;
    int[] initial_x;
    /// <summary>
    /// Holds the spawn point only briefly. Right after spawning it is mirrored into the exit point
    /// that the customer walks to when its slot is empty or done.
    /// </summary>
    Vector3 customerPos1;
    Vector3 customerPos2;
    Vector3 customerPos3;
    Vector3 customerPos4;
    

    /// <summary>
    /// Customers counted in the current round. Each generate_customerN compares it with
    /// manager.totalCustomers, and for target types 1, 5 and 6 Update resets it to 0 when it
    /// reaches that total.
    /// </summary>
    int currentNoOfCustomers;
    
    /// <summary>
    /// One-based index into custPrefabs for the next spawn. It is incremented after each spawn and
    /// wrapped from 10 back to 1 in Update.
    /// </summary>
    public static int characterImgNo;
    /// <summary>
    /// Only the length of this array is read: Random.Range with int bounds excludes the upper
    /// bound, so Random.Range(1, 10) gives a start index from 1 to 9.
    /// </summary>
    int[] customerRandomeImg;
    
    GameObject customerLeft_lbl;
    GameObject dollar1;
    GameObject doll_anim;
    /// <summary>
    /// Set to true here when the customer count wraps for target types 1, 5 and 6. This class never
    /// sets it back to true after Start resets it, and never reads it.
    /// </summary>
    public static bool regenerateCustomers;
    /// <summary>
    /// Counts every pass through a generate_customerN limit check, across all slots and rounds. It
    /// is reset only in Start.
    /// </summary>
    public static int total_customer_generated;
    /// <summary>
    /// Controller on the "Main Camera" object. findOrderItemsNo is called on it once for each
    /// customer that reaches its slot.
    /// </summary>
    GaamePlayController GPC;
    bool oncedCalled;
	// Use this for initialization
	void Start ()
    {
        

        // Clearing these flags lets the first arrival at each slot trigger findOrderItemsNo.
        getOrder1 = false;
        getOrder2 = false;
        getOrder3 = false;
        getOrder4 = false;

        oncedCalled = false;

        GPC = GameObject.Find("Main Camera").gameObject.GetComponent<GaamePlayController>();

        currentNoOfCustomers = 0;
        total_customer_generated = 0;

        regenerateCustomers = false;
        //character Number randomly Selecting
        customerRandomeImg = new int[] { 1, 2, 3, 4, 5, 6, 7, 8, 9,10 };
        // Picks a random first prefab so that levels don't always start with the same character.
        characterImgNo = Random.Range(1, customerRandomeImg.Length);

        // Only target types 2, 3 and 4 have a remaining-customer label, and each type uses its own
        // panel. For other types customerLeft_lbl stays null, so the label updates in
        // generate_customerN are guarded by the same type check.
        if (dataEntry_cupcake.targetType == 2)
        {
            customerLeft_lbl = GameObject.Find("InGamePanels/InGamePanel2/customers_total/remaingCustomer");
            customerLeft_lbl.GetComponent<UILabel>().text = "0";
        }
        else if (dataEntry_cupcake.targetType == 3)
        {
            customerLeft_lbl = GameObject.Find("InGamePanels/InGamePanel3/customers_total/remaingCustomer");
            customerLeft_lbl.GetComponent<UILabel>().text = "0";
        }
        else if (dataEntry_cupcake.targetType == 4)
        {
            customerLeft_lbl = GameObject.Find("InGamePanels/InGamePanel4/customers_total/remaingCustomer");
            customerLeft_lbl.GetComponent<UILabel>().text = "0";
        }

        // Level ranges choose which scene objects act as slots: levels up to 2 use "customer1_1",
        // levels 3 to 7 use "customer2_1" and "customer2_2", and higher levels use the
        // "customer3_*" set. Slots 3 and 4 fall back to the shared "customer3" and "customer4".
        if (level_cupcake.selected_level <= 2)
        {
            customer1 = GameObject.Find("customer1_1");
            customer2 = GameObject.Find("customer2");
            customer3 = GameObject.Find("customer3");
            customer4 = GameObject.Find("customer4");

        }
        else if (level_cupcake.selected_level <= 7 && level_cupcake.selected_level > 2)
        {
            customer1 = GameObject.Find("customer2_1");
            customer2 = GameObject.Find("customer2_2");
            customer3 = GameObject.Find("customer3");
            customer4 = GameObject.Find("customer4");
        }
        else
        {
            customer1 = GameObject.Find("customer3_1");
            customer2 = GameObject.Find("customer3_2");
            customer3 = GameObject.Find("customer3_3");
            customer4 = GameObject.Find("customer4");
        }

        // Possible spawn x values. A customer appears at one edge and leaves by the mirrored edge,
        // for example spawning at -14 means exiting at 14.
        initial_x = new int[] {-14,14};

        // Started by name so that Update can stop it by name when the level ends.
        StartCoroutine("generate_customer");

	}

    /// <summary>
    /// Indexed with characterImgNo - 1, so its length must cover every value characterImgNo holds
    /// when a customer spawns.
    /// </summary>
    public GameObject[] custPrefabs;

	
	// Update is called once per frame
	void Update ()
    {
        
        // End of play: stopping the spawners by name prevents new customers. Existing customers
        // are destroyed after a 1 second delay, and this check repeats every frame while the
        // condition holds.
        if (loadLevelsCupcake.isLevelComplete||manager.isTimeOut)
        {
            StopCoroutine("generate_customer");
            StopCoroutine("generate_customer1");
            StopCoroutine("generate_customer2");
            StopCoroutine("generate_customer3");
            StopCoroutine("generate_customer4");

            if (customer_1 != null)
            {
                Destroy(customer_1, 1f);
            }
            if (customer_2 != null)
            {
                Destroy(customer_2, 1f);
            }
            if (customer_3 != null)
            {
                Destroy(customer_3, 1f);
            }
            if (customer_4 != null)
            {
                Destroy(customer_4, 1f);
            }
        }

        // Wraps the prefab index so the next spawn starts from the first prefab again.
        if (characterImgNo == 10)
        {
            characterImgNo = 1;
        }


        //Regeneration of Customers Logic, Used for myst targets where there limited customers required to complete their targets
        if(dataEntry_cupcake.targetType==6 || dataEntry_cupcake.targetType == 1|| dataEntry_cupcake.targetType == 5)
        {
            if (!loadLevelsCupcake.isLevelComplete && !manager.isTimeOut)
            {
                // Once the quota is reached the count restarts from 0, so the spawn check in
                // generate_customerN passes again and customers keep coming.
                if (currentNoOfCustomers == manager.totalCustomers)
                {
                    currentNoOfCustomers = 0;
                    regenerateCustomers = true;
                }
            }
        }


        // While the store is open, movement is frozen: no customer walks, orders or leaves, and no
        // slot respawns.
        if (!loadLevelsCupcake.isStoreOpenInGamePlay)
        {
            if (customer_1 != null)
            {
                // Customer walks toward its slot marker at 9 units per second. MoveTowards does
                // not overshoot, so the equality check in the next branch eventually becomes true.
                if ((customer_1.transform.position != customer1.transform.position) && customer1.tag == "filled")
                {
                    customer_1.transform.position = Vector3.MoveTowards(customer_1.transform.position, customer1.transform.position, Time.deltaTime * 9f);
                }
                else if ((customer_1.transform.position == customer1.transform.position) && customer1.tag == "filled")
                {
                    // The order bubble is shown every frame while the customer stands at its slot.
                    // The getOrder flag makes sure the order setup inside runs only once per
                    // customer.
                    customer_1.transform.FindChild("order").gameObject.SetActive(true);

                    if (!getOrder1)
                    {
                        getOrder1 = true;
                        GPC.findOrderItemsNo(customer_1);
                        customer_1.transform.FindChild("customer2").gameObject.SetActive(false);
                        customer_1.transform.FindChild("customer").gameObject.SetActive(true);
                        // In the tutorial, the first arrival at slot 1 opens the store, which
                        // pauses the movement block above. It also enables the base object's
                        // collider and animation and shows the base-tap hint.
                        if (PlayerPrefsX.GetBool("isTutorial_cupcake"))
                        {
                             loadLevelsCupcake.isStoreOpenInGamePlay=true;
                            GameObject.Find("0/baseGreen").GetComponent<BoxCollider>().enabled=true;
                            GameObject.Find("0/baseGreen").GetComponent<Animation>().enabled=true;
                            GameObject panel_tut = GameObject.Find("panel_tut");
                            panel_tut.transform.FindChild("tut_baseTap").gameObject.SetActive(true);

                        }
                    }
                }
                else if ( customer1.tag == "empty" && customer_1.transform.position != customerPos1) 
                {
                    // Slot emptied while the customer is away from the exit: the customer walks
                    // out at 13 units per second with the "customer2" child shown instead of
                    // "customer".
                    customer_1.transform.position = Vector3.MoveTowards(customer_1.transform.position, customerPos1, Time.deltaTime * 13f);
                    customer_1.transform.FindChild("customer2").gameObject.SetActive(true);
                    customer_1.transform.FindChild("customer").gameObject.SetActive(false);
                }
                else if (customer1.tag == "empty" && customer_1.transform.position == customerPos1)
                {
                    // Destroy takes effect at the end of the frame, so from the next frame
                    // customer_1 compares equal to null. That stops this branch from restarting
                    // the coroutine twice and lets generate_customer1's empty-slot check pass.
                    Destroy(customer_1, 0f);
                    StartCoroutine("generate_customer1");
                }
                else if (customer1.tag == "customerDone" && customer_1.transform.position != customerPos1)
                {
                    // A served customer walks out the same way but is not destroyed here. Once it
                    // reaches the exit, no branch matches, so it stays hidden there until the
                    // slot's tag becomes "empty".
                    customer_1.transform.position = Vector3.MoveTowards(customer_1.transform.position, customerPos1, Time.deltaTime * 13f);
                    customer_1.transform.FindChild("customer2").gameObject.SetActive(true);
                    customer_1.transform.FindChild("customer").gameObject.SetActive(false);
                    // Hides both visuals on the frame the customer lands exactly on its exit
                    // point.
                    if (customer_1.transform.position == customerPos1)
                    {
                        customer_1.transform.FindChild("customer2").gameObject.SetActive(false);
                        customer_1.transform.FindChild("customer").gameObject.SetActive(false);
                    }
                }
            }

            // Slot 2 follows the same walk-in, order, walk-out and respawn steps as slot 1,
            // without the tutorial step.
            if (customer_2 != null)
            {
                if ((customer_2.transform.position != customer2.transform.position) && customer2.tag == "filled")
                {
                    customer_2.transform.position = Vector3.MoveTowards(customer_2.transform.position, customer2.transform.position, Time.deltaTime * 9f);
                }
                else if ((customer_2.transform.position == customer2.transform.position) && customer2.tag == "filled")
                {
                        customer_2.transform.FindChild("order").gameObject.SetActive(true);
                    
                    if(!getOrder2)
                    {
                        getOrder2 = true;
                        GPC.findOrderItemsNo(customer_2);
                        customer_2.transform.FindChild("customer2").gameObject.SetActive(false);
                        customer_2.transform.FindChild("customer").gameObject.SetActive(true);
                    }
                }else if ( customer2.tag == "empty" && customer_2.transform.position != customerPos2)
                {
                    customer_2.transform.FindChild("customer2").gameObject.SetActive(true);
                    customer_2.transform.FindChild("customer").gameObject.SetActive(false);
                    customer_2.transform.position = Vector3.MoveTowards(customer_2.transform.position, customerPos2, Time.deltaTime * 13f);
                }
                else if ( customer2.tag == "empty" && customer_2.transform.position == customerPos2)
                {
                    Destroy(customer_2, 0f);
                    StartCoroutine("generate_customer2");
                }
                else if (customer2.tag == "customerDone" && customer_2.transform.position != customerPos2)
                {
                    customer_2.transform.FindChild("customer2").gameObject.SetActive(true);
                    customer_2.transform.FindChild("customer").gameObject.SetActive(false);
                    customer_2.transform.position = Vector3.MoveTowards(customer_2.transform.position, customerPos2, Time.deltaTime * 13f);
                    if (customer_2.transform.position == customerPos2)
                    {
                        customer_2.transform.FindChild("customer2").gameObject.SetActive(false);
                        customer_2.transform.FindChild("customer").gameObject.SetActive(false);
                    }
                }
            }

            // Slot 3 follows the same steps as slot 2.
            if (customer_3 != null)
            {
                if ((customer_3.transform.position != customer3.transform.position) && customer3.tag == "filled")
                {
                    customer_3.transform.position = Vector3.MoveTowards(customer_3.transform.position, customer3.transform.position, Time.deltaTime*9f);
                }
                else if ((customer_3.transform.position == customer3.transform.position) && customer3.tag == "filled")
                {
                        customer_3.transform.FindChild("order").gameObject.SetActive(true);
                    
                    if(!getOrder3)
                    {
                        getOrder3 = true;
                        GPC.findOrderItemsNo(customer_3);
                        customer_3.transform.FindChild("customer2").gameObject.SetActive(false);
                        customer_3.transform.FindChild("customer").gameObject.SetActive(true);
                    }
                }
                else if ( customer3.tag == "empty" && customer_3.transform.position != customerPos3)
                {
                   customer_3.transform.FindChild("customer2").gameObject.SetActive(true);
                    customer_3.transform.FindChild("customer").gameObject.SetActive(false);
                    customer_3.transform.position = Vector3.MoveTowards(customer_3.transform.position, customerPos3, Time.deltaTime * 13f);
                }
                else if (customer3.tag == "empty" && customer_3.transform.position == customerPos3)
                {
                    Destroy(customer_3, 0f);
                    StartCoroutine("generate_customer3");
                }else if (customer3.tag == "customerDone" && customer_3.transform.position != customerPos3)
                {
                    customer_3.transform.FindChild("customer2").gameObject.SetActive(true);
                    customer_3.transform.FindChild("customer").gameObject.SetActive(false);
                    customer_3.transform.position = Vector3.MoveTowards(customer_3.transform.position, customerPos3, Time.deltaTime * 13f);
                    if (customer_3.transform.position == customerPos3)
                    {
                        customer_3.transform.FindChild("customer2").gameObject.SetActive(false);
                        customer_3.transform.FindChild("customer").gameObject.SetActive(false);
                    }
                }

            }

            // Slot 4 follows the same steps. It only moves or respawns once a customer_4 exists.
            if (customer_4 != null)
            {
                if ((customer_4.transform.position != customer4.transform.position) && customer4.tag == "filled")
                {
                    customer_4.transform.position = Vector3.MoveTowards(customer_4.transform.position, customer4.transform.position, Time.deltaTime * 9f);
                }
                else if ((customer_4.transform.position == customer4.transform.position) && customer4.tag == "filled")
                {
                        customer_4.transform.FindChild("order").gameObject.SetActive(true);
                    
                    if(!getOrder4)
                    {
                        getOrder4 = true;
                        GPC.findOrderItemsNo(customer_4);
                        customer_4.transform.FindChild("customer2").gameObject.SetActive(false);
                        customer_4.transform.FindChild("customer").gameObject.SetActive(true);
                    }
                }
                else if ( customer4.tag == "empty" && customer_4.transform.position != customerPos4)
                {
                    customer_4.transform.FindChild("customer2").gameObject.SetActive(true);
                    customer_4.transform.FindChild("customer").gameObject.SetActive(false);
                    customer_4.transform.position = Vector3.MoveTowards(customer_4.transform.position, customerPos4, Time.deltaTime * 13f);
                }
                else if (customer4.tag == "empty" && customer_4.transform.position == customerPos4)
                {
                    Destroy(customer_4, 0f);
                    StartCoroutine("generate_customer4");
                }else if (customer4.tag == "customerDone" && customer_4.transform.position != customerPos4)
                {
                    customer_4.transform.FindChild("customer2").gameObject.SetActive(true);
                    customer_4.transform.FindChild("customer").gameObject.SetActive(false);
                    customer_4.transform.position = Vector3.MoveTowards(customer_4.transform.position, customerPos4, Time.deltaTime * 13f);
                    if (customer_4.transform.position == customerPos4)
                    {
                        customer_4.transform.FindChild("customer2").gameObject.SetActive(false);
                        customer_4.transform.FindChild("customer").gameObject.SetActive(false);
                    }
                }

            }
        }
	}


    /// <summary>
    /// Opening wave: after 3 seconds it starts one slot for levels up to 2, two slots 3 seconds
    /// apart for levels 3 to 7, and three slots at 3 and 5 second gaps above that. Each slot
    /// coroutine adds its own delay on top.
    /// </summary>
    IEnumerator generate_customer()
    {
        yield return new WaitForSeconds(3f);

        if (level_cupcake.selected_level <= 2)
        {
            StartCoroutine("generate_customer1");
        }
        else if (level_cupcake.selected_level <= 7 && level_cupcake.selected_level > 2)
        {
            StartCoroutine("generate_customer1");
            yield return new WaitForSeconds(3f);

            StartCoroutine("generate_customer2");
        }
        else 
        {
            StartCoroutine("generate_customer1");
            yield return new WaitForSeconds(3f);

            StartCoroutine("generate_customer2");
            yield return new WaitForSeconds(5f);

            StartCoroutine("generate_customer3");
        }

    }

    /// <summary>
    /// Per-slot guards so findOrderItemsNo and the visual swap run once per arrival. Each one is
    /// reset when its slot spawns a new customer.
    /// </summary>
    bool getOrder1;

    bool getOrder2;

    bool getOrder3;

    bool getOrder4;




    /// <summary>
    /// Waits 1 second, then counts one customer and fills slot 1 if the slot is empty and its
    /// previous customer is gone. The counters advance even when the slot check fails and nothing
    /// spawns.
    /// </summary>
    IEnumerator generate_customer1()
    {
        yield return new WaitForSeconds(1f);

       // Quota check: with a total of 5, the 6th call after the last reset finds 5 < 5 false and
       // spawns nothing.
       if(currentNoOfCustomers < manager.totalCustomers)
        {
            total_customer_generated++;

            currentNoOfCustomers++;

            if (dataEntry_cupcake.targetType == 2 || dataEntry_cupcake.targetType == 3 || dataEntry_cupcake.targetType == 4)
            {
                customerLeft_lbl.GetComponent<UILabel>().text = currentNoOfCustomers.ToString();
            }
            

            // Requires both the slot tag and the destroyed instance, so a customer still walking
            // out cannot be replaced.
            if (customer1.tag == "empty" && customer_1 == null)
            {

                // Marking the slot "filled" straight away is what makes Update walk the new
                // customer toward it.
                customer1.tag = "filled";

                // Uses the current prefab index and then advances it, so each spawn gets the next
                // character in the sequence.
                customer_1 = Instantiate(custPrefabs[characterImgNo-1]) as GameObject;
                customer_1.transform.name = "customer_1";
                characterImgNo++;

                // Random.Range with int bounds excludes the maximum, so x is 0 or 1 and picks -14
                // or 14.
                int x = Random.Range(0, initial_x.Length);
                customerPos1 = new Vector3(initial_x[x], 2f, 0f);
                
                customer_1.transform.position = customerPos1;

                customer_1.transform.FindChild("order").gameObject.SetActive(false);
                customer_1.transform.FindChild("customerPayment").gameObject.SetActive(false);

                getOrder1 = false;
                // Turns the spawn point into the exit point: (-14, 2, 0) becomes (14, 2, 0), so
                // the customer leaves by the other side.
                customerPos1 = new Vector3(-customerPos1.x, customerPos1.y, customerPos1.z);
                customer_1.transform.FindChild("customer2").gameObject.SetActive(true);
                customer_1.transform.FindChild("customer").gameObject.SetActive(false);
            }

            // StopCoroutine by name stops every coroutine named "generate_customer1" on this
            // behaviour, including any duplicate started in the meantime.
            StopCoroutine("generate_customer1");
        }
       else
       {
            StopCoroutine("generate_customer1");
       }
     }

    /// <summary>
    /// Slot 2 spawner. It works like generate_customer1 but waits 2 seconds.
    /// </summary>
    IEnumerator generate_customer2()
    {
        yield return new WaitForSeconds(2f);

        if (currentNoOfCustomers < manager.totalCustomers)
        {
            total_customer_generated++;

            currentNoOfCustomers++;

            if (dataEntry_cupcake.targetType == 2 || dataEntry_cupcake.targetType == 3 || dataEntry_cupcake.targetType == 4)
            {
                customerLeft_lbl.GetComponent<UILabel>().text = currentNoOfCustomers.ToString();
            }
            

            // Same guard as slot 1: the slot must be empty and the old instance destroyed.
            if ( customer2.tag == "empty" && customer_2 == null)
            {

                customer2.tag = "filled";

                customer_2 = Instantiate(custPrefabs[characterImgNo - 1]) as GameObject;
                customer_2.transform.name = "customer_2";
                characterImgNo++;

                int x = Random.Range(0, initial_x.Length);
                customerPos2 = new Vector3(initial_x[x], 2f, 0f);

                customer_2.transform.position = customerPos2;

                customer_2.transform.FindChild("order").gameObject.SetActive(false);
                customer_2.transform.FindChild("customerPayment").gameObject.SetActive(false);

                getOrder2 = false;
	            customerPos2 = new Vector3(-customerPos2.x, customerPos2.y, customerPos2.z);

                customer_2.transform.FindChild("customer2").gameObject.SetActive(true);
                customer_2.transform.FindChild("customer").gameObject.SetActive(false);

            }

            StopCoroutine("generate_customer2");
        }

      else
       {
            StopCoroutine("generate_customer2");
       }
        
    }

    /// <summary>
    /// Slot 3 spawner. It works like generate_customer1 but waits 7 seconds, so the third slot
    /// fills later than the others.
    /// </summary>
    IEnumerator generate_customer3()
    {
        // Added to the 8 seconds generate_customer waits before starting this coroutine, so on
        // high levels the first slot-3 customer appears about 15 seconds in.
        yield return new WaitForSeconds(7f);

        if (currentNoOfCustomers < manager.totalCustomers)
        {
            total_customer_generated++;

            currentNoOfCustomers++;

            if (dataEntry_cupcake.targetType == 2 || dataEntry_cupcake.targetType == 3 || dataEntry_cupcake.targetType == 4)
            {
                customerLeft_lbl.GetComponent<UILabel>().text = currentNoOfCustomers.ToString();
            }

            if ( customer3.tag == "empty" && customer_3 == null)
            {

                customer3.tag = "filled";

                customer_3 = Instantiate(custPrefabs[characterImgNo - 1]) as GameObject;
                customer_3.transform.name = "customer_3";
                characterImgNo++;
                int x = Random.Range(0, initial_x.Length);
                customerPos3 = new Vector3(initial_x[x], 2f, 0f);

                
                customer_3.transform.position = customerPos3;

                customer_3.transform.FindChild("order").gameObject.SetActive(false);
                customer_3.transform.FindChild("customerPayment").gameObject.SetActive(false);

                getOrder3 = false;
                customerPos3 = new Vector3(-customerPos3.x, customerPos3.y, customerPos3.z);


                customer_3.transform.FindChild("customer2").gameObject.SetActive(true);
                customer_3.transform.FindChild("customer").gameObject.SetActive(false);

            }

            StopCoroutine("generate_customer3");
        }

        else
            {
                StopCoroutine("generate_customer3");
            }

    }

    /// <summary>
    /// Slot 4 spawner. It works like generate_customer1 but waits 5 seconds. Only Update's slot-4
    /// respawn branch starts it.
    /// </summary>
    IEnumerator generate_customer4()
    {
        yield return new WaitForSeconds(5f);

        if (currentNoOfCustomers < manager.totalCustomers)
        {
            total_customer_generated++;

            currentNoOfCustomers++;

            if (dataEntry_cupcake.targetType == 2 || dataEntry_cupcake.targetType == 3 || dataEntry_cupcake.targetType == 4)
            {
                customerLeft_lbl.GetComponent<UILabel>().text = currentNoOfCustomers.ToString();
            }

            if (customer4.tag == "empty" && customer_4 == null)
            {

                customer4.tag = "filled";

                customer_4 = Instantiate(custPrefabs[characterImgNo - 1]) as GameObject;
                customer_4.transform.name = "customer_4";
                characterImgNo++;

                int x = Random.Range(0, initial_x.Length);
                customerPos4 = new Vector3(initial_x[x], 2f, 0f);

                
                customer_4.transform.position = customerPos4;

                customer_4.transform.FindChild("order").gameObject.SetActive(false);
                customer_4.transform.FindChild("customerPayment").gameObject.SetActive(false);

                getOrder4 = false;
	            
                customerPos4 = new Vector3(-customerPos4.x, customerPos4.y, customerPos4.z);


                customer_4.transform.FindChild("customer2").gameObject.SetActive(true);
                customer_4.transform.FindChild("customer").gameObject.SetActive(false);

            }

            // Ends this coroutine by name, as in the other spawners.
            StopCoroutine("generate_customer4");
        }
       else
       {
            StopCoroutine("generate_customer4");
       }
    }
}
