/*
 * Turns the number in level_cupcake.selected_level into one level's settings and into two shuffled
 * queues of orders for the cupcake customers. Awake builds the first wave. Update then polls the
 * static flag customer_generatorCupcake.regenerateCustomers each frame and builds another wave
 * whenever it is raised. levelDetails_mode1 first writes the target, clock, customer counts and
 * fifteen per-kind item counts into static fields on manager and on this class. Only after that
 * does it call arrangeCustomerOrderNo and arrangeCustomerItemNo, because both read those statics.
 * Those two methods append to and shuffle the instance lists custOrderNO and custItemNO. The
 * settings live in public static fields, so other code can read them without holding this
 * component.
 */
using System.Collections.Generic;
using UnityEngine;
//---------------------------------------------------------
////level details--start//////////////////////////////////////
//---------------------------------------------------------
public class dataEntry_cupcake : MonoBehaviour {

    /// <summary>
    /// How many items of each of the fifteen kinds one wave asks for. levelDetails_mode1 zeroes
    /// them and sets them per level. arrangeCustomerItemNo turns each count into that many entries
    /// of the kind's code, from 1 for bf_count to 15 for pudding1. In the levels checked, the
    /// counts add up to customerWithOrder1 + 2 × customerWithOrder2. For example, level 3 has 4 +
    /// 2×4 = 12 items, and 6 + 6 = 12.
    /// </summary>
    public static int bf_count=0; public static int bf_creamCount=0,bf_creamTopCount=0, bf_creamFruitCount=0, bf_creamTopFruitCount=0,
	bf_icingCount=0, bf_icingTopCount=0, bf_icingFruitCount=0, bf_icingTopFruitCount=0,
	bf_creamIcingCount=0, bf_creamIcingFruitCount=0, bf_creamIcingTopCount=0, 
	bf_creamIcingTopFruitCount=0, bf_fruitCount=0, pudding1=0;
	/// <summary>
	/// Number of customers in a wave who order exactly one item. arrangeCustomerOrderNo adds one
	/// entry of 1 for each of them.
	/// </summary>
	public static int customerWithOrder1=0;
	/// <summary>
	/// Number of customers in a wave who order two items. Each adds an entry of 2 to custOrderNO
	/// and counts twice toward the item total. In every level shown, customerWithOrder1 +
	/// customerWithOrder2 equals manager.totalCustomers; level 60, for example, has 7 + 44 = 51.
	/// </summary>
	public static int customerWithOrder2=0;
	
	/// <summary>
	/// Level cases set this to a value from 1 to 6. The only test in this file is whether it equals
	/// 6, which sets custtomerCanLost to 0 instead of 4.
	/// </summary>
	public static int  targetType =0;
	/// <summary>
	/// Reset to zero in Awake. This file writes it nowhere else.
	/// </summary>
	public static int customersGenerated=0;
	/// <summary>
	/// How many customers the level lets slip away: 0 when targetType is 6, otherwise 4. It is set
	/// at the end of every levelDetails_mode1 call.
	/// </summary>
	public static int custtomerCanLost=0;
	/// <summary>
	/// Queue of order sizes, holding 1s and 2s, one per customer. It is an instance list, so every
	/// copy of this component keeps its own. Each wave appends its entries and reshuffles the whole
	/// list.
	/// </summary>
	public List <int> custOrderNO = new List<int> ();
	/// <summary>
	/// Queue of item kind codes from 1 to 15, one per item to be ordered. It is filled and
	/// reshuffled the same way as custOrderNO.
	/// </summary>
	public List <int> custItemNO = new List<int> ();
	
	/// <summary>
	/// Statics keep their values across scene loads in Unity, so Awake clears the two that the
	/// level cases do not always rebuild before building the first wave.
	/// </summary>
	void Awake () {
		
		customersGenerated=0;
		// targetType is zeroed before the switch. If no case matches, the check below still sees a
		// defined value (0), and custtomerCanLost ends up 4.
		targetType =0;
		// Builds the first wave as soon as the component wakes, before any Update has run.
		levelDetails_mode1 ();
	
	}
	
	void Update () {
		
		// Polled every frame. The flag is static, so any code can ask for a new wave by setting it
		// true.
		if (customer_generatorCupcake.regenerateCustomers == true) {
			
			// The new wave is computed from the current level_cupcake.selected_level. It appends
			// to the lists, so entries still queued stay in place and get mixed into the new
			// shuffle.
			levelDetails_mode1 ();
			// Cleared only after the wave is built, so each raise of the flag produces exactly one
			// wave. If it stayed true, a wave would be appended on every frame.
			customer_generatorCupcake.regenerateCustomers=false;
		}
	
	}
	
	/// <summary>
	/// Adds one wave to the queue of order sizes, one entry per customer: a 1 for each
	/// customerWithOrder1 and a 2 for each customerWithOrder2, then shuffles it so one- and two-item
	/// customers arrive in random order. Level 2, for example, adds four 1s and three 2s, so seven
	/// entries, one per customer in manager.totalCustomers. Entries a wave left undrawn stay, as a
	/// regenerate is raised while that wave's last customers are still walking in.
	/// </summary>
	void arrangeCustomerOrderNo(){
		// One entry of 1 per one-item customer, then one entry of 2 per two-item customer. Before
		// the shuffle, all 1s come first.
		for (int i=0; i<customerWithOrder1; i++) {
			custOrderNO.Add (1);
		}
		for (int i=0; i<customerWithOrder2; i++) {
			custOrderNO.Add (2);
		}
		
		 
		// Fisher–Yates shuffle over the whole list, old entries included. Each position swaps with
		// a random position from itself to the end. The last position needs no pick, so the loop
		// stops one short. An empty list gives count - 1 = -1 and the loop does not run.
		for (int count = custOrderNO.Count, curIndex = 0; curIndex < count - 1; curIndex++)
		{
			// UnityEngine.Random.Range with int arguments excludes its upper bound, so randomIndex
			// runs from curIndex to count - 1 and never goes past the list.
			int randomIndex = UnityEngine.Random.Range(curIndex, count);
			int tmp = custOrderNO[curIndex];
			custOrderNO[curIndex] = custOrderNO[randomIndex];
			custOrderNO[randomIndex] = tmp;
		}
		
	}
	/// <summary>
	/// Adds one wave to the queue of cupcake kinds to be ordered, one entry per item. The codes 1 to 15
	/// follow the order of the loops: bf_count is 1, bf_creamCount is 2, and so on down to
	/// pudding1, which is 15. Reordering these loops changes which kind each code means.
	/// </summary>
	void arrangeCustomerItemNo(){
		// Each loop appends the code of one kind as many times as its count. A count of zero adds
		// nothing, so kinds a level leaves out never appear in the queue.
		for (int i=0; i<bf_count; i++) {
			custItemNO.Add (1);
		}
		for (int i=0; i<bf_creamCount; i++) {
			custItemNO.Add (2);
		}
		for (int i=0; i<bf_creamTopCount; i++) {
			custItemNO.Add (3);
		}
		for (int i=0; i<bf_creamFruitCount; i++) {
			custItemNO.Add (4);
		}
		for (int i=0; i<bf_creamTopFruitCount; i++) {
			custItemNO.Add (5);
		}
		for (int i=0; i<bf_icingCount; i++) {
			custItemNO.Add (6);
		}
		for (int i=0; i<bf_icingTopCount; i++) {
			custItemNO.Add (7);
		}
		for (int i=0; i<bf_icingFruitCount; i++) {
			custItemNO.Add (8);
		}
		for (int i=0; i<bf_icingTopFruitCount; i++) {
			custItemNO.Add (9);
		}
		for (int i=0; i<bf_creamIcingCount; i++) {
			custItemNO.Add (10);
		}
		for (int i=0; i<bf_creamIcingFruitCount; i++) {
			custItemNO.Add (11);
		}
		for (int i=0; i<bf_creamIcingTopCount; i++) {
			custItemNO.Add (12);
		}
		for (int i=0; i<bf_creamIcingTopFruitCount; i++) {
			custItemNO.Add (13);
		}
		for (int i=0; i<bf_fruitCount; i++) {
			custItemNO.Add (14);
		}
		// Code 15 first gets a nonzero count at level 19. In later levels it is often the largest
		// count; level 54, for example, asks for 24 of it.
		for (int i=0; i<pudding1; i++) {
			custItemNO.Add (15);
		}
		
		// The same in-place shuffle as in arrangeCustomerOrderNo. It mixes the new item codes with
		// any still queued. The order of items therefore does not follow the order in which the
		// loops above added them.
		for (int count = custItemNO.Count, curIndex = 0; curIndex < count - 1; curIndex++)
		{
			int randomIndex = UnityEngine.Random.Range(curIndex, count);
			int tmp = custItemNO[curIndex];
			custItemNO[curIndex] = custItemNO[randomIndex];
			custItemNO[randomIndex] = tmp;
		}
		
	}
	
	
	/// <summary>
	/// Sets everything a level needs from level_cupcake.selected_level. It clears the serving
	/// tallies and all fifteen kind counts, fills in the chosen level's values, sets how many
	/// customers may be lost, works out the final time and then adds one wave to the two shuffled
	/// queues. It runs from Awake and again each time customer_generatorCupcake.regenerateCustomers
	/// is raised.
	/// </summary>
	public void levelDetails_mode1 (){
	
		// The served, lost and bonus tallies on customersCupcake are zeroed at the start of every
		// wave, whether it comes from Awake or from a regenerate.
		customersCupcake.customerServed=0;		
		customersCupcake.customerLost=0;
		customersCupcake.bonus_amount=0;
		
		// Zeroing every kind count is needed because levels 1 to 4 write only bf_count and
		// bf_creamCount. Without this step, counts left over from a level built earlier would be
		// turned into extra item codes.
		bf_count=0; bf_creamCount=0;bf_creamTopCount=0; 
		bf_creamFruitCount=0; bf_creamTopFruitCount=0; bf_icingCount=0; bf_icingTopCount=0; 
		bf_icingFruitCount=0; bf_icingTopFruitCount=0;bf_creamIcingCount=0; bf_creamIcingFruitCount=0; 
		bf_creamIcingTopCount=0; bf_creamIcingTopFruitCount =0; bf_fruitCount =0; pudding1 =0;
		
		
		// There is no default case. For a level outside 1 to 60, the manager fields,
		// customerWithOrder1, customerWithOrder2 and targetType keep their earlier values, while
		// every kind count stays zero.
		switch (level_cupcake.selected_level) {
		//---------------------------------------------------------
		//    LEVELS LIKE MATCH 3
		//---------------------------------------------------------
		case 1:
			// Level 1: six one-item customers need 6 items, all of code 1. The clock works out to
			// 20 + 6×3 = 38 seconds, before AddTimer is added.
			manager.levelTarget = 45; manager.levelTimeMint = 0; manager.levelTimeSec = 20;manager.totalCustomers=6;
			customerWithOrder1=6; customerWithOrder2=0;
			targetType =1;
			// Like levels 2 to 4, this level writes only the first two kind counts. The rest keep
			// the zero set before the switch.
			bf_count=6;bf_creamCount=0;
			break;
			
		case 2:
			// Level 2: 4 + 3×2 = 10 items, matching bf_count=10. The clock becomes 20 + 7×3 = 41
			// seconds.
			manager.levelTarget = 75; manager.levelTimeMint = 0; manager.levelTimeSec = 20; manager.totalCustomers=7;
			customerWithOrder1=4; customerWithOrder2=3;
			targetType =1;
			bf_count=10;bf_creamCount=0;
			break;
			
		case 3:
			// Level 3: 4 + 4×2 = 12 items, split 6 of code 1 and 6 of code 2. The clock becomes 30
			// + 8×3 = 54 seconds.
			manager.levelTarget = 105; manager.levelTimeMint = 0; manager.levelTimeSec = 30;manager.totalCustomers=8;
			customerWithOrder1=4; customerWithOrder2=4;
			targetType =1;
			bf_count=6;bf_creamCount=6;
			break;
			
		case 4:
			// Level 4: 5 + 6×2 = 17 items, which is 8 + 9. The clock becomes 43 + 11×3 = 76
			// seconds, shown as 1 minute 16.
			manager.levelTarget = 150; manager.levelTimeMint = 0; manager.levelTimeSec = 43;manager.totalCustomers=11;
			customerWithOrder1=5; customerWithOrder2=6;
			targetType =2;
			bf_count=8;bf_creamCount=9;
			break;
			
			
		case 5:
			// Level 5: 63 seconds plus 14×3 = 105, shown as 1:45. Its 21 items split 5, 6, 5 and 5
			// over codes 1, 2, 6 and 10.
			manager.levelTarget = 247; manager.levelTimeMint = 1; manager.levelTimeSec = 3;manager.totalCustomers=14;
			customerWithOrder1=7; customerWithOrder2=7;
			targetType =2;
			
			
			bf_count=5;bf_creamCount=6; bf_creamTopCount=0;
			bf_creamFruitCount=0; bf_creamTopFruitCount=0; bf_icingCount=5; bf_icingTopCount=0;
			bf_icingFruitCount=0; bf_icingTopFruitCount=0;bf_creamIcingCount=5; bf_creamIcingFruitCount=0;
			bf_creamIcingTopCount=0; bf_creamIcingTopFruitCount =0; bf_fruitCount =0; pudding1 =0;
			
			break;
			
		case 6:
			manager.levelTarget = 342; manager.levelTimeMint = 1; manager.levelTimeSec = 12;manager.totalCustomers=15;
			customerWithOrder1=6; customerWithOrder2=9;
			// targetType 6 makes custtomerCanLost 0 for this level. The level has 6 + 9×2 = 24
			// items, six each of codes 1, 2, 6 and 10.
			targetType =6;
			
			
			bf_count=6;bf_creamCount=6; bf_creamTopCount=0;
			bf_creamFruitCount=0; bf_creamTopFruitCount=0; bf_icingCount=6; bf_icingTopCount=0;
			bf_icingFruitCount=0; bf_icingTopFruitCount=0;bf_creamIcingCount=6; bf_creamIcingFruitCount=0;
			bf_creamIcingTopCount=0; bf_creamIcingTopFruitCount =0; bf_fruitCount =0; pudding1 =0;
			
			break;
			
		case 7:
			// Level 7: 5 + 5×2 = 15 items, which is 5 + 4 + 3 + 3. The clock becomes 43 + 10×3 =
			// 73 seconds.
			manager.levelTarget = 201; manager.levelTimeMint = 0; manager.levelTimeSec = 43;manager.totalCustomers=10;
			customerWithOrder1=5; customerWithOrder2=5;
			targetType =1;
			
			
			
			bf_count=5;bf_creamCount=4; bf_creamTopCount=0;
			bf_creamFruitCount=0; bf_creamTopFruitCount=0; bf_icingCount=3; bf_icingTopCount=0;
			bf_icingFruitCount=0; bf_icingTopFruitCount=0;bf_creamIcingCount=3; bf_creamIcingFruitCount=0;
			bf_creamIcingTopCount=0; bf_creamIcingTopFruitCount =0; bf_fruitCount =0; pudding1 =0;
			
			break;
			
		case 8:
			// Level 8: 3 + 7×2 = 17 items, spread 3, 3, 5 and 6 over codes 1, 2, 6 and 10.
			manager.levelTarget = 264; manager.levelTimeMint = 0; manager.levelTimeSec = 54;manager.totalCustomers=10;
			customerWithOrder1=3; customerWithOrder2=7;
			targetType =2;
			
			
			bf_count=3;bf_creamCount=3; bf_creamTopCount=0;
			bf_creamFruitCount=0; bf_creamTopFruitCount=0; bf_icingCount=5; bf_icingTopCount=0;
			bf_icingFruitCount=0; bf_icingTopFruitCount=0;bf_creamIcingCount=6; bf_creamIcingFruitCount=0;
			bf_creamIcingTopCount=0; bf_creamIcingTopFruitCount =0; bf_fruitCount =0; pudding1 =0;
			
			break;
			
		case 9:
			// Level 9: 3 + 8×2 = 19 items over eight kinds. The clock becomes 67 + 11×3 = 100
			// seconds, shown as 1:40.
			manager.levelTarget = 333; manager.levelTimeMint = 1; manager.levelTimeSec = 7;manager.totalCustomers=11;
			
			customerWithOrder1=3; customerWithOrder2=8;
			targetType =3;
			
			
			bf_count=2;bf_creamCount=3; bf_creamTopCount=0;
			bf_creamFruitCount=2; bf_creamTopFruitCount=0; bf_icingCount=3; bf_icingTopCount=0;
			bf_icingFruitCount=2; bf_icingTopFruitCount=0;bf_creamIcingCount=2; bf_creamIcingFruitCount=3;
			bf_creamIcingTopCount=0; bf_creamIcingTopFruitCount =0; bf_fruitCount =2; pudding1 =0;
			
			break;
			
		case 10:
			// Level 10: 1 + 9×2 = 19 items. Its single one-item customer leaves nearly every order
			// at two items.
			manager.levelTarget = 354; manager.levelTimeMint = 1; manager.levelTimeSec = 11; manager.totalCustomers=10;
			customerWithOrder1=1; customerWithOrder2=9;
			targetType =2;
			
			
			bf_count=1;bf_creamCount=2; bf_creamTopCount=0;
			bf_creamFruitCount=4; bf_creamTopFruitCount=0; bf_icingCount=2; bf_icingTopCount=0;
			bf_icingFruitCount=1; bf_icingTopFruitCount=0;bf_creamIcingCount=3; bf_creamIcingFruitCount=3;
			bf_creamIcingTopCount=0; bf_creamIcingTopFruitCount =0; bf_fruitCount =3; pudding1 =0;
			
			break;
		//---------------------------------------------------------
		//    LEVELS LIKE MIXED MATCHED SUGAR
		//---------------------------------------------------------
		case 11:
			// Level 11 is the first to give fourteen of the fifteen kinds a nonzero count. Its 7 +
			// 8×2 = 23 items sum to 23 across those counts.
			manager.levelTarget = 542; manager.levelTimeMint = 1; manager.levelTimeSec = 32; manager.totalCustomers=15;
			customerWithOrder1=7; customerWithOrder2=8;
			targetType =1;
			
			
			bf_count=2;bf_creamCount=2; bf_creamTopCount=1;
			bf_creamFruitCount=2; bf_creamTopFruitCount=2; bf_icingCount=2; bf_icingTopCount=2;
			bf_icingFruitCount=2; bf_icingTopFruitCount=2;bf_creamIcingCount=1; bf_creamIcingFruitCount=2;
			bf_creamIcingTopCount=1; bf_creamIcingTopFruitCount =1; bf_fruitCount =1; pudding1 =0;
			
			break;
			
		case 12:
			// Level 12 uses targetType 6, so no customer may be lost. It has 2 + 12×2 = 26 items.
			manager.levelTarget = 595; manager.levelTimeMint = 1; manager.levelTimeSec = 44; manager.totalCustomers=14;
			customerWithOrder1=2; customerWithOrder2=12;
			targetType =6;
			
			
			bf_count=2;bf_creamCount=2; bf_creamTopCount=4;
			bf_creamFruitCount=1; bf_creamTopFruitCount=1; bf_icingCount=2; bf_icingTopCount=3;
			bf_icingFruitCount=1; bf_icingTopFruitCount=1;bf_creamIcingCount=1; bf_creamIcingFruitCount=2;
			bf_creamIcingTopCount=2; bf_creamIcingTopFruitCount =2; bf_fruitCount =2; pudding1 =0;
			
			break;
			
		case 13:
			// Level 13: 4 + 8×2 = 20 items, with most kinds getting one or two each.
			manager.levelTarget = 469; manager.levelTimeMint = 1; manager.levelTimeSec = 21; manager.totalCustomers=12;
			customerWithOrder1=4; customerWithOrder2=8;
			targetType =2;
			
			
			bf_count=1;bf_creamCount=2; bf_creamTopCount=2;
			bf_creamFruitCount=2; bf_creamTopFruitCount=2; bf_icingCount=1; bf_icingTopCount=3;
			bf_icingFruitCount=1; bf_icingTopFruitCount=1;bf_creamIcingCount=1; bf_creamIcingFruitCount=1;
			bf_creamIcingTopCount=1; bf_creamIcingTopFruitCount =1; bf_fruitCount =1; pudding1 =0;
			
			break;
			
		case 14:
			// Level 14: 1 + 14×2 = 29 items. The clock becomes 113 + 15×3 = 158 seconds.
			manager.levelTarget = 650; manager.levelTimeMint = 1; manager.levelTimeSec = 53; manager.totalCustomers=15;
			customerWithOrder1=1; customerWithOrder2=14;
			targetType =1;
			
			
			bf_count=2;bf_creamCount=5; bf_creamTopCount=1;
			bf_creamFruitCount=1; bf_creamTopFruitCount=2; bf_icingCount=3; bf_icingTopCount=4;
			bf_icingFruitCount=1; bf_icingTopFruitCount=1;bf_creamIcingCount=1; bf_creamIcingFruitCount=2;
			bf_creamIcingTopCount=2; bf_creamIcingTopFruitCount =2; bf_fruitCount =2; pudding1 =0;
			
			break;
			
		case 15:
			manager.levelTarget = 566; manager.levelTimeMint = 1; manager.levelTimeSec = 36; manager.totalCustomers=14;
			customerWithOrder1=5; customerWithOrder2=9;
			targetType =3;
			
			
			bf_count=1;bf_creamCount=1; bf_creamTopCount=3;
			bf_creamFruitCount=2; bf_creamTopFruitCount=2; bf_icingCount=2; bf_icingTopCount=2;
			bf_icingFruitCount=2; bf_icingTopFruitCount=2;bf_creamIcingCount=1; bf_creamIcingFruitCount=1;
			bf_creamIcingTopCount=1; bf_creamIcingTopFruitCount =2; bf_fruitCount =1; pudding1 =0;
			
			break;
			
		case 16:
			manager.levelTarget = 700; manager.levelTimeMint = 1; manager.levelTimeSec = 58; manager.totalCustomers=15;
			customerWithOrder1=2; customerWithOrder2=13;
			targetType =1;
			
			
			bf_count=0;bf_creamCount=1; bf_creamTopCount=3;
			bf_creamFruitCount=3; bf_creamTopFruitCount=2; bf_icingCount=3; bf_icingTopCount=2;
			bf_icingFruitCount=2; bf_icingTopFruitCount=2;bf_creamIcingCount=2; bf_creamIcingFruitCount=2;
			bf_creamIcingTopCount=2; bf_creamIcingTopFruitCount =2; bf_fruitCount =2; pudding1 =0;
			
			break;
			
		case 17:
			manager.levelTarget = 676; manager.levelTimeMint = 1; manager.levelTimeSec = 50; manager.totalCustomers=16;
			customerWithOrder1=7; customerWithOrder2=9;
			targetType =1;
			
			
			bf_count=0;bf_creamCount=0; bf_creamTopCount=0;
			bf_creamFruitCount=0; bf_creamTopFruitCount=3; bf_icingCount=2; bf_icingTopCount=3;
			bf_icingFruitCount=2; bf_icingTopFruitCount=3;bf_creamIcingCount=2; bf_creamIcingFruitCount=2;
			bf_creamIcingTopCount=3; bf_creamIcingTopFruitCount =2; bf_fruitCount =3; pudding1 =0;
			
			break;
			
		case 18:
			manager.levelTarget = 794; manager.levelTimeMint = 2; manager.levelTimeSec = 13; manager.totalCustomers=16;
			customerWithOrder1=1; customerWithOrder2=15;
			targetType =6;
			
			
			bf_count=0;bf_creamCount=2; bf_creamTopCount=1;
			bf_creamFruitCount=1; bf_creamTopFruitCount=2; bf_icingCount=4; bf_icingTopCount=3;
			bf_icingFruitCount=2; bf_icingTopFruitCount=3;bf_creamIcingCount=2; bf_creamIcingFruitCount=3;
			bf_creamIcingTopCount=3; bf_creamIcingTopFruitCount =3; bf_fruitCount =2; pudding1 =0;
			
			break;
			
		case 19:
			// Level 19 is the first where pudding1 is nonzero, so code 15 enters the item queue.
			// Its 3 + 12×2 = 27 items match the counts.
			manager.levelTarget = 658; manager.levelTimeMint = 1; manager.levelTimeSec = 48; manager.totalCustomers=15;
			customerWithOrder1=3; customerWithOrder2=12;
			targetType =3;
			
			
			bf_count=0;bf_creamCount=1; bf_creamTopCount=2;
			bf_creamFruitCount=2; bf_creamTopFruitCount=1; bf_icingCount=2; bf_icingTopCount=2;
			bf_icingFruitCount=3; bf_icingTopFruitCount=1;bf_creamIcingCount=2; bf_creamIcingFruitCount=1;
			bf_creamIcingTopCount=1; bf_creamIcingTopFruitCount =4; bf_fruitCount =3; pudding1 =2;
			
			break;
			
		case 20:
			// Level 20 is the last level that gets 3 extra seconds per customer: 120 + 17×3 = 171
			// seconds, shown as 2:51.
			manager.levelTarget = 722; manager.levelTimeMint = 2; manager.levelTimeSec = 0; manager.totalCustomers=17;
			customerWithOrder1=3; customerWithOrder2=14;
			targetType =1;
			
			
			bf_count=1;bf_creamCount=2; bf_creamTopCount=1;
			bf_creamFruitCount=1; bf_creamTopFruitCount=4; bf_icingCount=3; bf_icingTopCount=2;
			bf_icingFruitCount=2; bf_icingTopFruitCount=2;bf_creamIcingCount=2; bf_creamIcingFruitCount=2;
			bf_creamIcingTopCount=2; bf_creamIcingTopFruitCount =2; bf_fruitCount =2; pudding1 =3;
			
			break;
		//---------------------------------------------------------
		//    LEVELS LIKE EXTREME MATCH
		//---------------------------------------------------------
		case 21:
			// From level 21 on, each customer adds 2 seconds. Here that gives 139 + 17×2 = 173
			// seconds, shown as 2:53, for 2 + 15×2 = 32 items.
			manager.levelTarget = 965; manager.levelTimeMint = 2; manager.levelTimeSec = 19; manager.totalCustomers=17;
			customerWithOrder1=2; customerWithOrder2=15;
			targetType =2;
			
			
			bf_count=0;bf_creamCount=0; bf_creamTopCount=0;
			bf_creamFruitCount=0; bf_creamTopFruitCount=2; bf_icingCount=2; bf_icingTopCount=2;
			bf_icingFruitCount=2; bf_icingTopFruitCount=2;bf_creamIcingCount=4; bf_creamIcingFruitCount=5;
			bf_creamIcingTopCount=6; bf_creamIcingTopFruitCount =3; bf_fruitCount =2; pudding1 =2;
			
			break;
			
		case 22:
			manager.levelTarget = 984; manager.levelTimeMint = 2; manager.levelTimeSec = 20; manager.totalCustomers=18;
			customerWithOrder1=1; customerWithOrder2=17;
			targetType =1;
			
			
			bf_count=0;bf_creamCount=0; bf_creamTopCount=2;
			bf_creamFruitCount=2; bf_creamTopFruitCount=1; bf_icingCount=1; bf_icingTopCount=2;
			bf_icingFruitCount=3; bf_icingTopFruitCount=2;bf_creamIcingCount=4; bf_creamIcingFruitCount=3;
			bf_creamIcingTopCount=3; bf_creamIcingTopFruitCount =4; bf_fruitCount =4; pudding1 =4;
			
			break;
			
		case 23:
			manager.levelTarget = 1154; manager.levelTimeMint = 2; manager.levelTimeSec = 47; manager.totalCustomers=21;
			customerWithOrder1=2; customerWithOrder2=19;
			targetType =3;
			
			
			bf_count=1;bf_creamCount=0; bf_creamTopCount=2;
			bf_creamFruitCount=2; bf_creamTopFruitCount=5; bf_icingCount=3; bf_icingTopCount=1;
			bf_icingFruitCount=4; bf_icingTopFruitCount=1;bf_creamIcingCount=5; bf_creamIcingFruitCount=4;
			bf_creamIcingTopCount=3; bf_creamIcingTopFruitCount =4; bf_fruitCount =3; pudding1 =2;
			
			break;
			
		case 24:
			manager.levelTarget = 1278; manager.levelTimeMint = 3; manager.levelTimeSec = 3; manager.totalCustomers=24;
			customerWithOrder1=3; customerWithOrder2=21;
			targetType =6;
			
			
			bf_count=0;bf_creamCount=0; bf_creamTopCount=2;
			bf_creamFruitCount=2; bf_creamTopFruitCount=3; bf_icingCount=4; bf_icingTopCount=3;
			bf_icingFruitCount=3; bf_icingTopFruitCount=4;bf_creamIcingCount=4; bf_creamIcingFruitCount=4;
			bf_creamIcingTopCount=4; bf_creamIcingTopFruitCount =4; bf_fruitCount =4; pudding1 =4;
			
			break;
			
		case 25:
			// Level 25 has no one-item customers, so custOrderNO gets 24 entries of 2 and 48 item
			// codes. The clock becomes 198 + 24×2 = 246 seconds, shown as 4:06.
			manager.levelTarget = 1386; manager.levelTimeMint = 3; manager.levelTimeSec = 18; manager.totalCustomers=24;
			customerWithOrder1=0; customerWithOrder2=24;
			targetType =2;
			
			
			bf_count=0;bf_creamCount=0; bf_creamTopCount=1;
			bf_creamFruitCount=2; bf_creamTopFruitCount=4; bf_icingCount=6; bf_icingTopCount=4;
			bf_icingFruitCount=3; bf_icingTopFruitCount=3;bf_creamIcingCount=4; bf_creamIcingFruitCount=3;
			bf_creamIcingTopCount=4; bf_creamIcingTopFruitCount =6; bf_fruitCount =5; pudding1 =3;
			
			break;
			
		case 26:
			manager.levelTarget = 1375; manager.levelTimeMint = 3; manager.levelTimeSec = 18;manager.totalCustomers=26;
			customerWithOrder1=3; customerWithOrder2=23;
			targetType =2;
			
			
			bf_count=1;bf_creamCount=1; bf_creamTopCount=0;
			bf_creamFruitCount=0; bf_creamTopFruitCount=3; bf_icingCount=4; bf_icingTopCount=7;
			bf_icingFruitCount=5; bf_icingTopFruitCount=3;bf_creamIcingCount=5; bf_creamIcingFruitCount=5;
			bf_creamIcingTopCount=3; bf_creamIcingTopFruitCount =5; bf_fruitCount =3; pudding1 =4;
			
			break;
			
		case 27:
			manager.levelTarget = 1360; manager.levelTimeMint = 3; manager.levelTimeSec = 8; manager.totalCustomers=25;
			customerWithOrder1=1; customerWithOrder2=24;
			targetType =3;
			
			
			bf_count=0;bf_creamCount=0; bf_creamTopCount=0;
			bf_creamFruitCount=2; bf_creamTopFruitCount=4; bf_icingCount=5; bf_icingTopCount=4;
			bf_icingFruitCount=5; bf_icingTopFruitCount=5;bf_creamIcingCount=2; bf_creamIcingFruitCount=2;
			bf_creamIcingTopCount=4; bf_creamIcingTopFruitCount =4; bf_fruitCount =5; pudding1 =7;
			
			break;
			
		case 28:
			manager.levelTarget = 1498; manager.levelTimeMint = 3; manager.levelTimeSec = 35; manager.totalCustomers=27;
			customerWithOrder1=3; customerWithOrder2=24;
			targetType =2;
			
			
			bf_count=0;bf_creamCount=0; bf_creamTopCount=0;
			bf_creamFruitCount=1; bf_creamTopFruitCount=1; bf_icingCount=2; bf_icingTopCount=5;
			bf_icingFruitCount=2; bf_icingTopFruitCount=7;bf_creamIcingCount=6; bf_creamIcingFruitCount=9;
			bf_creamIcingTopCount=6; bf_creamIcingTopFruitCount =4; bf_fruitCount =3; pudding1 =5;
			
			break;
			
		case 29:
			manager.levelTarget = 1397; manager.levelTimeMint = 3; manager.levelTimeSec = 17; manager.totalCustomers=27;
			customerWithOrder1=2; customerWithOrder2=25;
			targetType =2;
			
			
			bf_count=1;bf_creamCount=1; bf_creamTopCount=1;
			bf_creamFruitCount=1; bf_creamTopFruitCount=1; bf_icingCount=2; bf_icingTopCount=3;
			bf_icingFruitCount=5; bf_icingTopFruitCount=3;bf_creamIcingCount=2; bf_creamIcingFruitCount=7;
			bf_creamIcingTopCount=5; bf_creamIcingTopFruitCount =6; bf_fruitCount =4; pudding1 =10;
			
			break;

		case 30:
			manager.levelTarget = 1504; manager.levelTimeMint = 3; manager.levelTimeSec = 37; manager.totalCustomers=26;
			customerWithOrder1=1; customerWithOrder2=25;
			targetType =6;
			
			
			bf_count=0;bf_creamCount=0; bf_creamTopCount=0;
			bf_creamFruitCount=3; bf_creamTopFruitCount=3; bf_icingCount=1; bf_icingTopCount=4;
			bf_icingFruitCount=5; bf_icingTopFruitCount=2;bf_creamIcingCount=3; bf_creamIcingFruitCount=10;
			bf_creamIcingTopCount=5; bf_creamIcingTopFruitCount =7; bf_fruitCount =2; pudding1 =6;
			
			break;
			
		case 31:
			// Level 31 is the first case to set targetType to 5. In this file, any value other
			// than 6 gives custtomerCanLost 4.
			manager.levelTarget = 1385; manager.levelTimeMint = 3; manager.levelTimeSec = 17; manager.totalCustomers=26;
			customerWithOrder1=2; customerWithOrder2=24;
			targetType =5;
			
			
			bf_count=0;bf_creamCount=0; bf_creamTopCount=2;
			bf_creamFruitCount=3; bf_creamTopFruitCount=2; bf_icingCount=3; bf_icingTopCount=3;
			bf_icingFruitCount=2; bf_icingTopFruitCount=5;bf_creamIcingCount=3; bf_creamIcingFruitCount=6;
			bf_creamIcingTopCount=5; bf_creamIcingTopFruitCount =4; bf_fruitCount =5; pudding1 =7;
			
			break;
			
		case 32:
			// Level 32 is the first case to set targetType to 4. It is handled here like every
			// value other than 6.
			manager.levelTarget = 1370; manager.levelTimeMint = 3; manager.levelTimeSec = 13; manager.totalCustomers=27;
			customerWithOrder1=4; customerWithOrder2=23;
			targetType =4;
			
			
			
			bf_count=0;bf_creamCount=0; bf_creamTopCount=1;
			bf_creamFruitCount=1; bf_creamTopFruitCount=2; bf_icingCount=3; bf_icingTopCount=4;
			bf_icingFruitCount=4; bf_icingTopFruitCount=5;bf_creamIcingCount=4; bf_creamIcingFruitCount=5;
			bf_creamIcingTopCount=4; bf_creamIcingTopFruitCount =5; bf_fruitCount =3; pudding1 =9;
			
			break;

		case 33:
			manager.levelTarget = 1320; manager.levelTimeMint = 3; manager.levelTimeSec = 6; manager.totalCustomers=28;
			customerWithOrder1=5; customerWithOrder2=23;
			targetType =4;
			
			
			bf_count=1;bf_creamCount=1; bf_creamTopCount=1;
			bf_creamFruitCount=1; bf_creamTopFruitCount=3; bf_icingCount=2; bf_icingTopCount=3;
			bf_icingFruitCount=3; bf_icingTopFruitCount=2;bf_creamIcingCount=4; bf_creamIcingFruitCount=5;
			bf_creamIcingTopCount=6; bf_creamIcingTopFruitCount =4; bf_fruitCount =4; pudding1 =11;
			
			break;
			
		case 34:
			manager.levelTarget = 1386; manager.levelTimeMint = 3; manager.levelTimeSec = 13; manager.totalCustomers=29;
			customerWithOrder1=6; customerWithOrder2=23;
			targetType =5;
			
			
			bf_count=0;bf_creamCount=0; bf_creamTopCount=2;
			bf_creamFruitCount=3; bf_creamTopFruitCount=5; bf_icingCount=3; bf_icingTopCount=2;
			bf_icingFruitCount=7; bf_icingTopFruitCount=4;bf_creamIcingCount=5; bf_creamIcingFruitCount=4;
			bf_creamIcingTopCount=3; bf_creamIcingTopFruitCount =2; bf_fruitCount =2; pudding1 =10;
			
			break;

		case 35:
			manager.levelTarget = 1422; manager.levelTimeMint = 3; manager.levelTimeSec = 16; manager.totalCustomers=29;
			customerWithOrder1=7; customerWithOrder2=22;
			targetType =3;
			
			
			bf_count=0;bf_creamCount=0; bf_creamTopCount=0;
			bf_creamFruitCount=0; bf_creamTopFruitCount=5; bf_icingCount=3; bf_icingTopCount=4;
			bf_icingFruitCount=3; bf_icingTopFruitCount=2;bf_creamIcingCount=1; bf_creamIcingFruitCount=3;
			bf_creamIcingTopCount=4; bf_creamIcingTopFruitCount =9; bf_fruitCount =7; pudding1 =10;
			
			break;
			
		case 36:
			manager.levelTarget = 1246; manager.levelTimeMint = 2; manager.levelTimeSec = 51; manager.totalCustomers=30;
			customerWithOrder1=7; customerWithOrder2=23;
			targetType =6;
			
			
			bf_count=1;bf_creamCount=1; bf_creamTopCount=1;
			bf_creamFruitCount=3; bf_creamTopFruitCount=2; bf_icingCount=3; bf_icingTopCount=2;
			bf_icingFruitCount=3; bf_icingTopFruitCount=2;bf_creamIcingCount=4; bf_creamIcingFruitCount=5;
			bf_creamIcingTopCount=3; bf_creamIcingTopFruitCount =2; bf_fruitCount =6; pudding1 =15;
			
			break;

		case 37:
			manager.levelTarget = 1414; manager.levelTimeMint = 3; manager.levelTimeSec = 14; manager.totalCustomers=30;
			customerWithOrder1=6; customerWithOrder2=24;
			targetType =5;
			
			
			bf_count=0;bf_creamCount=0; bf_creamTopCount=2;
			bf_creamFruitCount=3; bf_creamTopFruitCount=3; bf_icingCount=3; bf_icingTopCount=2;
			bf_icingFruitCount=3; bf_icingTopFruitCount=4;bf_creamIcingCount=5; bf_creamIcingFruitCount=3;
			bf_creamIcingTopCount=7; bf_creamIcingTopFruitCount =3; bf_fruitCount =3; pudding1 =13;
			
			break;

		case 38:
			manager.levelTarget = 1363; manager.levelTimeMint = 3; manager.levelTimeSec = 1; manager.totalCustomers=30;
			customerWithOrder1=5; customerWithOrder2=25;
			targetType =5;
			
			
			bf_count=0;bf_creamCount=0; bf_creamTopCount=0;
			bf_creamFruitCount=0; bf_creamTopFruitCount=4; bf_icingCount=3; bf_icingTopCount=3;
			bf_icingFruitCount=3; bf_icingTopFruitCount=5;bf_creamIcingCount=3; bf_creamIcingFruitCount=5;
			bf_creamIcingTopCount=3; bf_creamIcingTopFruitCount =3; bf_fruitCount =5; pudding1 =18;
			
			break;
			
		case 39:
			manager.levelTarget = 1441; manager.levelTimeMint = 3; manager.levelTimeSec = 18; manager.totalCustomers=30;
			customerWithOrder1=4; customerWithOrder2=26;
			targetType =4;
			
			
			bf_count=0;bf_creamCount=0; bf_creamTopCount=0;
			bf_creamFruitCount=5; bf_creamTopFruitCount=3; bf_icingCount=3; bf_icingTopCount=7;
			bf_icingFruitCount=4; bf_icingTopFruitCount=3;bf_creamIcingCount=3; bf_creamIcingFruitCount=4;
			bf_creamIcingTopCount=4; bf_creamIcingTopFruitCount =3; bf_fruitCount =4; pudding1 =13;
			
			break;

		case 40:
			// Level 40 is the last level with 2 seconds per customer: 196 + 31×2 = 258 seconds,
			// shown as 4:18.
			manager.levelTarget = 1447; manager.levelTimeMint = 3; manager.levelTimeSec = 16; manager.totalCustomers=31;
			customerWithOrder1=5; customerWithOrder2=26;
			targetType =3;
			
			
			bf_count=0;bf_creamCount=0; bf_creamTopCount=1;
			bf_creamFruitCount=2; bf_creamTopFruitCount=2; bf_icingCount=5; bf_icingTopCount=3;
			bf_icingFruitCount=4; bf_icingTopFruitCount=5;bf_creamIcingCount=5; bf_creamIcingFruitCount=5;
			bf_creamIcingTopCount=5; bf_creamIcingTopFruitCount =3; bf_fruitCount =3; pudding1 =14;
			
			break;
			
		case 41:
			// From level 41 on, each customer adds only 1 second: 192 + 30 = 222 seconds, shown as
			// 3:42. Its 3 + 27×2 = 57 items match the counts.
			manager.levelTarget = 1405; manager.levelTimeMint = 3; manager.levelTimeSec = 12; manager.totalCustomers=30;
			customerWithOrder1=3; customerWithOrder2=27;
			targetType =4;
			
			
			bf_count=3;bf_creamCount=3; bf_creamTopCount=3;
			bf_creamFruitCount=4; bf_creamTopFruitCount=4; bf_icingCount=3; bf_icingTopCount=4;
			bf_icingFruitCount=3; bf_icingTopFruitCount=3;bf_creamIcingCount=4; bf_creamIcingFruitCount=3;
			bf_creamIcingTopCount=5; bf_creamIcingTopFruitCount =4; bf_fruitCount =6; pudding1 =5;
			
			break;
			
		case 42:
			manager.levelTarget = 1508; manager.levelTimeMint = 3; manager.levelTimeSec = 29; manager.totalCustomers=30;
			customerWithOrder1=2; customerWithOrder2=28;
			targetType =6;
			bf_count=0;bf_creamCount=1; bf_creamTopCount=1;
			bf_creamFruitCount=1; bf_creamTopFruitCount=2; bf_icingCount=6; bf_icingTopCount=3;
			bf_icingFruitCount=3; bf_icingTopFruitCount=3;bf_creamIcingCount=2; bf_creamIcingFruitCount=5;
			bf_creamIcingTopCount=4; bf_creamIcingTopFruitCount =7; bf_fruitCount =8; pudding1 =12;
			
			
			break;
			
		case 43:
			manager.levelTarget = 1634; manager.levelTimeMint = 3; manager.levelTimeSec = 44; manager.totalCustomers=30;
			customerWithOrder1=1; customerWithOrder2=29;
			targetType =4;
			
			
			bf_count=0;bf_creamCount=0; bf_creamTopCount=0;
			bf_creamFruitCount=1; bf_creamTopFruitCount=3; bf_icingCount=2; bf_icingTopCount=3;
			bf_icingFruitCount=6; bf_icingTopFruitCount=5;bf_creamIcingCount=6; bf_creamIcingFruitCount=5;
			bf_creamIcingTopCount=6; bf_creamIcingTopFruitCount =5; bf_fruitCount =6; pudding1 =11;
			
			break;
			
		case 44:
			manager.levelTarget = 1569; manager.levelTimeMint = 3; manager.levelTimeSec = 32; manager.totalCustomers=30;
			// Level 44: thirty two-item customers make 60 items, and codes 1 to 5 are all zero
			// here.
			customerWithOrder1=0; customerWithOrder2=30;
			targetType =3;
			
			
			bf_count=0;bf_creamCount=0; bf_creamTopCount=0;
			bf_creamFruitCount=0; bf_creamTopFruitCount=0; bf_icingCount=3; bf_icingTopCount=4;
			bf_icingFruitCount=5; bf_icingTopFruitCount=2;bf_creamIcingCount=7; bf_creamIcingFruitCount=3;
			bf_creamIcingTopCount=5; bf_creamIcingTopFruitCount =8; bf_fruitCount =9; pudding1 =14;
			
			break;
			
		case 45:
			manager.levelTarget = 1678; manager.levelTimeMint = 3; manager.levelTimeSec = 48; manager.totalCustomers=31;
			customerWithOrder1=0; customerWithOrder2=31;
			targetType =5;
			
			
			bf_count=0;bf_creamCount=0; bf_creamTopCount=1;
			bf_creamFruitCount=1; bf_creamTopFruitCount=4; bf_icingCount=1; bf_icingTopCount=6;
			bf_icingFruitCount=6; bf_icingTopFruitCount=5;bf_creamIcingCount=3; bf_creamIcingFruitCount=4;
			bf_creamIcingTopCount=6; bf_creamIcingTopFruitCount =5; bf_fruitCount =6; pudding1 =14;
			
			break;
			
		case 46:
			manager.levelTarget = 1711; manager.levelTimeMint = 4; manager.levelTimeSec = 0; manager.totalCustomers=33;
			customerWithOrder1=0; customerWithOrder2=33;
			targetType =4;
			
			
			bf_count=2;bf_creamCount=1; bf_creamTopCount=2;
			bf_creamFruitCount=3; bf_creamTopFruitCount=4; bf_icingCount=5; bf_icingTopCount=6;
			bf_icingFruitCount=5; bf_icingTopFruitCount=5;bf_creamIcingCount=5; bf_creamIcingFruitCount=5;
			bf_creamIcingTopCount=3; bf_creamIcingTopFruitCount =5; bf_fruitCount =2; pudding1 =13;
			
			break;
			
		case 47:
			manager.levelTarget = 1776; manager.levelTimeMint = 4; manager.levelTimeSec = 5; manager.totalCustomers=35;
			customerWithOrder1=0; customerWithOrder2=35;
			targetType =5;
			
			
			bf_count=2;bf_creamCount=2; bf_creamTopCount=2;
			bf_creamFruitCount=3; bf_creamTopFruitCount=6; bf_icingCount=4; bf_icingTopCount=5;
			bf_icingFruitCount=6; bf_icingTopFruitCount=5;bf_creamIcingCount=5; bf_creamIcingFruitCount=3;
			bf_creamIcingTopCount=4; bf_creamIcingTopFruitCount =4; bf_fruitCount =3; pudding1 =16;
			
			break;
			
		case 48:
			manager.levelTarget = 1928; manager.levelTimeMint = 4; manager.levelTimeSec = 24; manager.totalCustomers=37;
			customerWithOrder1=0; customerWithOrder2=37;
			targetType =6;
			
			
			bf_count=1;bf_creamCount=1; bf_creamTopCount=1;
			bf_creamFruitCount=2; bf_creamTopFruitCount=4; bf_icingCount=4; bf_icingTopCount=6;
			bf_icingFruitCount=6; bf_icingTopFruitCount=6;bf_creamIcingCount=4; bf_creamIcingFruitCount=5;
			bf_creamIcingTopCount=6; bf_creamIcingTopFruitCount =6; bf_fruitCount =4; pudding1 =18;
			
			break;
			
		case 49:
			manager.levelTarget = 1904; manager.levelTimeMint = 4; manager.levelTimeSec = 20; manager.totalCustomers=38;
			customerWithOrder1=0; customerWithOrder2=38;
			targetType =5;
		
			
			bf_count=2;bf_creamCount=1; bf_creamTopCount=2;
			bf_creamFruitCount=3; bf_creamTopFruitCount=4; bf_icingCount=3; bf_icingTopCount=5;
			bf_icingFruitCount=4; bf_icingTopFruitCount=4;bf_creamIcingCount=3; bf_creamIcingFruitCount=4;
			bf_creamIcingTopCount=4; bf_creamIcingTopFruitCount =9; bf_fruitCount =6; pudding1 =22;
			
			break;
			
		case 50:
			// Level 50: 40 two-item customers make 80 items. The clock becomes 290 + 40 = 330
			// seconds, shown as 5:30.
			manager.levelTarget = 2087; manager.levelTimeMint = 4; manager.levelTimeSec = 50; manager.totalCustomers=40;
			customerWithOrder1=0; customerWithOrder2=40;
			targetType =3;
			
			
			bf_count=2;bf_creamCount=2; bf_creamTopCount=2;
			bf_creamFruitCount=5; bf_creamTopFruitCount=5; bf_icingCount=5; bf_icingTopCount=5;
			bf_icingFruitCount=5; bf_icingTopFruitCount=6;bf_creamIcingCount=5; bf_creamIcingFruitCount=6;
			bf_creamIcingTopCount=5; bf_creamIcingTopFruitCount =6; bf_fruitCount =5; pudding1 =16;
			
			break;
			
		case 51:
			manager.levelTarget = 2221; manager.levelTimeMint = 5; manager.levelTimeSec = 7; manager.totalCustomers=42;
			customerWithOrder1=0; customerWithOrder2=42;
			targetType =4;
			
			
			bf_count=1;bf_creamCount=1; bf_creamTopCount=1;
			bf_creamFruitCount=5; bf_creamTopFruitCount=6; bf_icingCount=5; bf_icingTopCount=6;
			bf_icingFruitCount=6; bf_icingTopFruitCount=6;bf_creamIcingCount=6; bf_creamIcingFruitCount=6;
			bf_creamIcingTopCount=6; bf_creamIcingTopFruitCount =6; bf_fruitCount =6; pudding1 =17;
			
			break;
			
		case 52:
			manager.levelTarget = 2272; manager.levelTimeMint = 5; manager.levelTimeSec = 22; manager.totalCustomers=43;
			customerWithOrder1=2; customerWithOrder2=41;
			targetType =4;
			
			
			bf_count=1;bf_creamCount=1; bf_creamTopCount=1;
			bf_creamFruitCount=2; bf_creamTopFruitCount=7; bf_icingCount=8; bf_icingTopCount=9;
			bf_icingFruitCount=4; bf_icingTopFruitCount=5;bf_creamIcingCount=7; bf_creamIcingFruitCount=6;
			bf_creamIcingTopCount=7; bf_creamIcingTopFruitCount =8; bf_fruitCount =5; pudding1 =13;
			
			break;
			
		case 53:
			manager.levelTarget = 2340; manager.levelTimeMint = 5; manager.levelTimeSec = 26; manager.totalCustomers=44;
			customerWithOrder1=3; customerWithOrder2=41;
			targetType =5;
			
			
			bf_count=1;bf_creamCount=1; bf_creamTopCount=1;
			bf_creamFruitCount=3; bf_creamTopFruitCount=6; bf_icingCount=6; bf_icingTopCount=7;
			bf_icingFruitCount=8; bf_icingTopFruitCount=9;bf_creamIcingCount=10; bf_creamIcingFruitCount=4;
			bf_creamIcingTopCount=5; bf_creamIcingTopFruitCount =7; bf_fruitCount =4; pudding1 =13;
			
			break;
			
		case 54:
			// Level 54 uses targetType 6, so no customer may be lost. Its 88 items include 24 of
			// code 15.
			manager.levelTarget = 2180; manager.levelTimeMint = 4; manager.levelTimeSec = 56; manager.totalCustomers=44;
			customerWithOrder1=0; customerWithOrder2=44;
			targetType =6;
			
			
			bf_count=0;bf_creamCount=0; bf_creamTopCount=0;
			bf_creamFruitCount=0; bf_creamTopFruitCount=1; bf_icingCount=8; bf_icingTopCount=7;
			bf_icingFruitCount=9; bf_icingTopFruitCount=0;bf_creamIcingCount=8; bf_creamIcingFruitCount=9;
			bf_creamIcingTopCount=6; bf_creamIcingTopFruitCount =8; bf_fruitCount =8; pudding1 =24;
			
			break;
			
		case 55:
			manager.levelTarget = 2368; manager.levelTimeMint = 5; manager.levelTimeSec = 27; manager.totalCustomers=46;
			customerWithOrder1=0; customerWithOrder2=46;
			targetType =5;
			
			
			bf_count=2;bf_creamCount=2; bf_creamTopCount=2;
			bf_creamFruitCount=4; bf_creamTopFruitCount=7; bf_icingCount=6; bf_icingTopCount=5;
			bf_icingFruitCount=7; bf_icingTopFruitCount=7;bf_creamIcingCount=4; bf_creamIcingFruitCount=7;
			bf_creamIcingTopCount=5; bf_creamIcingTopFruitCount =7; bf_fruitCount =6; pudding1 =21;
			
			break;
			
		case 56:
			manager.levelTarget = 2509; manager.levelTimeMint = 5; manager.levelTimeSec = 42; manager.totalCustomers=48;
			customerWithOrder1=0; customerWithOrder2=48;
			targetType =3;
			
			
			bf_count=0;bf_creamCount=1; bf_creamTopCount=3;
			bf_creamFruitCount=4; bf_creamTopFruitCount=5; bf_icingCount=6; bf_icingTopCount=7;
			bf_icingFruitCount=9; bf_icingTopFruitCount=5;bf_creamIcingCount=6; bf_creamIcingFruitCount=4;
			bf_creamIcingTopCount=9; bf_creamIcingTopFruitCount =9; bf_fruitCount =4; pudding1 =24;
			
			break;
			
		case 57:
			// Level 57 has 100 items from 50 two-item customers. The clock becomes 360 + 50 = 410
			// seconds, shown as 6:50.
			manager.levelTarget = 2550; manager.levelTimeMint = 6; manager.levelTimeSec = 0; manager.totalCustomers=50;
			customerWithOrder1=0; customerWithOrder2=50;
			targetType =4;
			
			
			bf_count=3;bf_creamCount=3; bf_creamTopCount=4;
			bf_creamFruitCount=5; bf_creamTopFruitCount=7; bf_icingCount=8; bf_icingTopCount=6;
			bf_icingFruitCount=8; bf_icingTopFruitCount=4;bf_creamIcingCount=7; bf_creamIcingFruitCount=9;
			bf_creamIcingTopCount=7; bf_creamIcingTopFruitCount =5; bf_fruitCount =6; pudding1 =18;
			
			break;
			
		case 58:
			manager.levelTarget = 2452; manager.levelTimeMint = 5; manager.levelTimeSec = 35; manager.totalCustomers=50;
			customerWithOrder1=5; customerWithOrder2=45;
			targetType =4;
			
			
			bf_count=1;bf_creamCount=1; bf_creamTopCount=1;
			bf_creamFruitCount=5; bf_creamTopFruitCount=6; bf_icingCount=7; bf_icingTopCount=4;
			bf_icingFruitCount=5; bf_icingTopFruitCount=7;bf_creamIcingCount=8; bf_creamIcingFruitCount=7;
			bf_creamIcingTopCount=8; bf_creamIcingTopFruitCount =6; bf_fruitCount =6; pudding1 =23;
			
			break;
			
		case 59:
			manager.levelTarget = 2475; manager.levelTimeMint = 5; manager.levelTimeSec = 48; manager.totalCustomers=51;
			customerWithOrder1=6; customerWithOrder2=45;
			targetType =5;
			
			
			bf_count=1;bf_creamCount=3; bf_creamTopCount=5;
			bf_creamFruitCount=6; bf_creamTopFruitCount=8; bf_icingCount=7; bf_icingTopCount=8;
			bf_icingFruitCount=5; bf_icingTopFruitCount=6;bf_creamIcingCount=4; bf_creamIcingFruitCount=6;
			bf_creamIcingTopCount=4; bf_creamIcingTopFruitCount =7; bf_fruitCount =8; pudding1 =18;
			
			break;
			
		case 60:
			// Level 60: 7 + 44×2 = 95 items. The clock becomes 325 + 51 = 376 seconds, shown as
			// 6:16.
			manager.levelTarget = 2349; manager.levelTimeMint = 5; manager.levelTimeSec = 25; manager.totalCustomers=51;
			customerWithOrder1=7; customerWithOrder2=44;
			targetType =6;
			
			
			bf_count=2;bf_creamCount=3; bf_creamTopCount=5;
			bf_creamFruitCount=4; bf_creamTopFruitCount=5; bf_icingCount=8; bf_icingTopCount=6;
			bf_icingFruitCount=5; bf_icingTopFruitCount=6;bf_creamIcingCount=4; bf_creamIcingFruitCount=4;
			bf_creamIcingTopCount=7; bf_creamIcingTopFruitCount =6; bf_fruitCount =8; pudding1 =22;
			
			break;
			
			
			
			
		}


		// The two tests between them cover every targetType, so custtomerCanLost is rewritten on
		// every call.
		if (targetType != 6) {
			custtomerCanLost=4;
		}
		if (targetType == 6) {
			custtomerCanLost=0;
		}
		
		//================================
		
		int mint= manager.levelTimeMint;
		// The level's minutes and seconds are merged into one count of seconds. This lets the
		// per-customer extra time carry over cleanly into the minutes.
		int sec= manager.levelTimeSec;
		
		// For example, 3 minutes 18 seconds becomes 3 × 60 + 18 = 198.
		int totalSeconds = mint * 60 + sec;
		
		// The extra seconds per customer depend on the level band: 3 up to level 20, 2 for levels
		// 21 to 40, and 1 above level 40. Level numbers of zero or below fall into the first band.
		if (level_cupcake.selected_level <= 20) {
			
			int extra = manager.totalCustomers * 3;
			totalSeconds = totalSeconds + extra;
			
		}
		else if(level_cupcake.selected_level > 20 && level_cupcake.selected_level <= 40)
		{int extra = manager.totalCustomers * 2;
			totalSeconds = totalSeconds + extra;
		}
		else if(level_cupcake.selected_level > 40 )
		{int extra = manager.totalCustomers * 1;
			totalSeconds = totalSeconds + extra;
		}
	
		// PlayerPrefs.GetInt returns 0 when the key has never been stored, so without a saved
		// AddTimer value the level time is unchanged.
		totalSeconds = totalSeconds + PlayerPrefs.GetInt("AddTimer");
		
		// Integer division and remainder split the total back into minutes and seconds. For
		// example, 246 gives 4 minutes and 6 seconds, so levelTimeSec stays below 60 for any total
		// that is not negative.
		manager.levelTimeMint = totalSeconds / 60;
		manager.levelTimeSec = totalSeconds % 60;		
		
		//==============================================
		arrangeCustomerOrderNo ();
		// Both queue builders run only after the switch and the timer step, since they read the
		// counts just set for this level.
		arrangeCustomerItemNo ();
		//=================================
		
	}
	//---------------------------------------------------------
	////level details--end///////////////////
	//--------------------------------- ------------------------
}
