/*
 * Keeps a car's occupants attached to their seats every frame and puts them out when a leave
 * condition fires. The driver field selects one of five blocks: 0 empties the car, and 1 to 4 name
 * the player at the wheel. Occupancy is held in three pieces of shared state that have to change
 * together: the passengers map from a character key to a seat number (0 means no seat), the seat1
 * to seat8 flags, and each character's reference and incar flag. Seat 1 belongs to the driver, and
 * every other rider takes the lowest free seat from 2 to 8, with players searched before computer
 * characters.
 */
using UnityEngine;
using Rewired;

public partial class Car : MonoBehaviour {

	/// <summary>
	/// Unity calls LateUpdate after every Update in the frame, so the car has already moved by the
	/// time each occupant is snapped onto its slot transform. The five driver blocks are separate
	/// ifs, tested in order from 0 to 4. When a block sets driver to 0, the evacuation block has
	/// already been passed for this frame and runs on the next one, and the later driver blocks are
	/// skipped because their test no longer matches.
	/// </summary>
	void LateUpdate () {

		// With no driver, every character still flagged as in the car is put out. Each branch
		// reads that character's seat number from passengers, moves it to the exit transform with
		// the same number and frees that seat flag. A stored 0 matches none of the seat tests, so
		// a character flagged in the car but never given a seat is only reset here, not moved.
		if (driver == 0) {
			// The counter is forced to zero instead of being counted down per occupant, so an
			// empty car starts again from zero whatever value seated held before.
			seated=0;
			// Both tests are needed. The incar flag can be true while the reference is missing,
			// because a Unity object tests false when it is null or destroyed. In that case this
			// branch is skipped, p1incar stays true and nothing of Player1's is released this
			// frame.
			if (p1incar == true && p1) {
				// These eight tests act as a lookup from seat number to exit point. A stored 3
				// moves Player1 to exit3 and clears seat3. At most one test can match, since none
				// of them changes the stored number before the next test reads it.
				if(passengers["Player1"] == 1){
					// A stored 1 is the driver's seat number, so Player1 is put on exit1, the same
					// point the driver blocks use when a driver leaves the wheel. Which exit a
					// rider gets depends only on this number; where each exit stands comes from
					// the transform held in that field.
					p1.transform.position = exit1.position;
					// No seat search in this method tests seat1, because the driver blocks set it
					// without checking it first. Clearing it here keeps the flag in step with the
					// driver's seat being empty.
					seat1=false;
				}
				if(passengers["Player1"] == 2){
					// A player put out in this block keeps the rotation it had while riding. Only
					// position and scale are written for players here; rotation is written for
					// NPCs alone.
					p1.transform.position = exit2.position;
					// seat2 is the first flag every search tests. Once it is false again, seat 2
					// is the seat the next passenger to search will claim, whichever character
					// that is.
					seat2=false;
				}
				if(passengers["Player1"] == 3){
					// Trace with a stored 3: the tests for 1 and 2 fail, this one moves Player1 to
					// exit3, and the tests for 4 to 8 then fail, because the entry still reads 3
					// until it is reset after the last test.
					p1.transform.position = exit3.position;
					seat3=false;
				}
				if(passengers["Player1"] == 4){
					// Player1 can hold seat 4 only if seats 2 and 3 were already flagged when it
					// searched, since each search begins at seat 2.
					p1.transform.position = exit4.position;
					seat4=false;
				}
				if(passengers["Player1"] == 5){
					// exit5 is also the point on which every NPC released in this block is finally
					// placed, so a player in seat 5 ends up at the same spot as the released NPCs.
					p1.transform.position = exit5.position;
					seat5=false;
				}
				if(passengers["Player1"] == 6){
					// Seat 6 is given out only after seats 2 to 5 were flagged, so this case
					// arises when at least four passengers besides the driver were aboard at the
					// time Player1 searched.
					p1.transform.position = exit6.position;
					seat6=false;
				}
				if(passengers["Player1"] == 7){
					// exit7 serves seat 7 only; no other stored number leads to this point.
					p1.transform.position = exit7.position;
					seat7=false;
				}
				if(passengers["Player1"] == 8){
					// 8 is the highest number any search in this method stores, so these eight
					// tests cover every seat value the searches write to passengers.
					p1.transform.position = exit8.position;
					seat8=false;
				}
				// Writing 0 marks Player1 as having no seat. The seat search in the driver blocks
				// waits for exactly this value before it gives the player a seat on a later
				// boarding.
				passengers["Player1"] = 0;
				// While seated, a rider carries its slot's local scale. Setting the scale back to
				// (1,1,1) returns the player to normal size outside the car.
				p1.transform.localScale=new Vector3(1,1,1);
				// Dropping the reference means that the next time Player1 boards, a driver block
				// finds it again by hierarchy path instead of reusing this object.
				p1 = null;
				// Once the flag is false and the reference null, this branch's test fails on later
				// frames, so Player1 is released only once for each stay in the car.
				p1incar=false;
				// Player1's L1, L2, Square and Circle flags on the shared Players class are reset
				// as part of leaving. Any of these presses still pending when the car empties is
				// dropped rather than acted on outside the car.
				Players.p1L1=false;
				Players.p1L2=false;
				Players.p1Square=false;
				Players.p1Circle=false;
			}
			// Player2 is released the same way, using the "Player2" key, p2 and Player2's own four
			// input flags. The branches run one after another, so several players can be put out
			// in the same frame.
			if (p2incar == true && p2) {
				// Player2 goes through the same eight seat-to-exit pairs as Player1. Each test
				// reads Player2's own entry, which the Player1 branch above never touches.
				if(passengers["Player2"] == 1){
					p2.transform.position = exit1.position;
					seat1=false;
				}
				if(passengers["Player2"] == 2){
					p2.transform.position = exit2.position;
					seat2=false;
				}
				// For a Player2 stored at 3, only this pair of lines acts, moving it to exit3 and
				// freeing seat3 for the next search.
				if(passengers["Player2"] == 3){
					p2.transform.position = exit3.position;
					seat3=false;
				}
				if(passengers["Player2"] == 4){
					p2.transform.position = exit4.position;
					seat4=false;
				}
				if(passengers["Player2"] == 5){
					p2.transform.position = exit5.position;
					seat5=false;
				}
				if(passengers["Player2"] == 6){
					p2.transform.position = exit6.position;
					seat6=false;
				}
				if(passengers["Player2"] == 7){
					p2.transform.position = exit7.position;
					seat7=false;
				}
				if(passengers["Player2"] == 8){
					p2.transform.position = exit8.position;
					seat8=false;
				}
				// With the entry at 0, a driver==2 block gives Player2 seat 1 on its next drive,
				// and any other driver block runs the first-free-seat search for it instead.
				passengers["Player2"] = 0;
				// (1,1,1) is written whatever the slot's scale was, so a player who rode in a
				// smaller or larger slot returns to unit scale here.
				p2.transform.localScale=new Vector3(1,1,1);
				// Without a reference, the next driver block that finds p2incar true looks Player2
				// up at its hierarchy path before it seats it.
				p2 = null;
				// Clearing the flag stops this branch, and the Player2 branch of every driver
				// block, from acting on Player2 until it is flagged in the car once more.
				p2incar=false;
				// Triangle is not among the four flags cleared in this block, so a Triangle press
				// still pending for Player2 keeps its value after the evacuation.
				Players.p2L1=false;
				Players.p2L2=false;
				Players.p2Square=false;
				Players.p2Circle=false;
			}
			// Player3 is released as well. The exit point again follows the stored seat number, so
			// a Player3 in seat 6 lands on exit6 and seat6 becomes free.
			if (p3incar == true && p3) {
				// Player3's stored number decides its exit. If it was 0, none of the eight tests
				// match and Player3 is only reset, staying where it already stands.
				if(passengers["Player3"] == 1){
					p3.transform.position = exit1.position;
					seat1=false;
				}
				if(passengers["Player3"] == 2){
					p3.transform.position = exit2.position;
					seat2=false;
				}
				if(passengers["Player3"] == 3){
					p3.transform.position = exit3.position;
					seat3=false;
				}
				if(passengers["Player3"] == 4){
					p3.transform.position = exit4.position;
					seat4=false;
				}
				if(passengers["Player3"] == 5){
					p3.transform.position = exit5.position;
					seat5=false;
				}
				if(passengers["Player3"] == 6){
					// A Player3 stored at 6 lands on exit6; that seat was free for it only because
					// seats 2 to 5 were already claimed when Player3 searched.
					p3.transform.position = exit6.position;
					seat6=false;
				}
				if(passengers["Player3"] == 7){
					p3.transform.position = exit7.position;
					seat7=false;
				}
				if(passengers["Player3"] == 8){
					p3.transform.position = exit8.position;
					seat8=false;
				}
				// The entry returns to 0 whichever test matched, so the next search for Player3
				// starts again from seat 2 instead of reusing any old number.
				passengers["Player3"] = 0;
				p3.transform.localScale=new Vector3(1,1,1);
				// The next time Player3 is the driver, the driver==3 block finds it by path and
				// gives it seat 1 on the frame after that lookup.
				p3 = null;
				p3incar=false;
				// Each player branch clears only its own four flags, so a player who was never in
				// the car keeps its pending L1, L2, Square and Circle presses through the
				// evacuation.
				Players.p3L1=false;
				Players.p3L2=false;
				Players.p3Square=false;
				Players.p3Circle=false;
			}
			// This is the last player branch. From here on, only computer characters remain to be
			// put out, and their branches differ from the player ones in where the character
			// finally stands.
			if (p4incar == true && p4) {
				// Player4 is the last of the players. No seat is searched in this block, so the
				// order of the branches only decides which flags change first within the frame.
				if(passengers["Player4"] == 1){
					p4.transform.position = exit1.position;
					seat1=false;
				}
				if(passengers["Player4"] == 2){
					p4.transform.position = exit2.position;
					seat2=false;
				}
				if(passengers["Player4"] == 3){
					p4.transform.position = exit3.position;
					seat3=false;
				}
				// A Player4 stored at 4 lands on exit4; in this block a rider's exit number is
				// always its seat number.
				if(passengers["Player4"] == 4){
					p4.transform.position = exit4.position;
					seat4=false;
				}
				if(passengers["Player4"] == 5){
					p4.transform.position = exit5.position;
					seat5=false;
				}
				if(passengers["Player4"] == 6){
					p4.transform.position = exit6.position;
					seat6=false;
				}
				if(passengers["Player4"] == 7){
					p4.transform.position = exit7.position;
					seat7=false;
				}
				if(passengers["Player4"] == 8){
					p4.transform.position = exit8.position;
					seat8=false;
				}
				// By this point each player branch that ran has written 0 to its own entry, the
				// value each driver block waits for before seating that player again.
				passengers["Player4"] = 0;
				p4.transform.localScale=new Vector3(1,1,1);
				// A later boarding rebuilds this reference with GameObject.Find, which returns
				// only active objects, so an inactive Player4 is not found until it is active
				// again.
				p4 = null;
				p4incar=false;
				// Player4's L1 is cleared here together with L2, Square and Circle, the same four
				// flags cleared for each of the other players in this block.
				Players.p4L1=false;
				Players.p4L2=false;
				Players.p4Square=false;
				Players.p4Circle=false;
			}
			// Computer characters get the same seat-to-exit step, but they have no input flags to
			// clear. NPCController2.active1 is also left as it is in this block, unlike in the
			// driver blocks where an NPC's release clears it.
			if (npcincar1 == true && npc1) {
				// Npc1's seat-to-exit tests follow the player pattern, but whatever move they make
				// is replaced a few lines below by the move to exit5.
				if(passengers["Npc1"] == 1){
					npc1.transform.position = exit1.position;
					seat1=false;
				}
				// For Npc1 in seat 2, exit2 is applied and then overwritten, while the freeing of
				// seat2 lasts.
				if(passengers["Npc1"] == 2){
					npc1.transform.position = exit2.position;
					seat2=false;
				}
				if(passengers["Npc1"] == 3){
					npc1.transform.position = exit3.position;
					seat3=false;
				}
				if(passengers["Npc1"] == 4){
					npc1.transform.position = exit4.position;
					seat4=false;
				}
				if(passengers["Npc1"] == 5){
					npc1.transform.position = exit5.position;
					seat5=false;
				}
				if(passengers["Npc1"] == 6){
					npc1.transform.position = exit6.position;
					seat6=false;
				}
				if(passengers["Npc1"] == 7){
					npc1.transform.position = exit7.position;
					seat7=false;
				}
				if(passengers["Npc1"] == 8){
					npc1.transform.position = exit8.position;
					seat8=false;
				}
				// The entry is reset before the overriding move, so both the reset and the final
				// position happen whether or not any seat test matched.
				passengers["Npc1"] = 0;
				// After the seat-based move, the position is overwritten with exit5's. Every NPC
				// released by this block therefore ends up on exit5, whatever seat it held. The
				// earlier seat test still decides which seat flag is freed.
				npc1.transform.position = exit5.position;
				// The NPC also takes exit5's rotation, which players never receive in this block.
				// Released NPCs face the way exit5 faces.
				npc1.transform.rotation = exit5.rotation;
				// Scale goes back to (1,1,1) after the NPC takes exit5's position and rotation.
				// These writes set separate parts of the transform, so their order does not change
				// the result.
				npc1.transform.localScale=new Vector3(1,1,1);
				// This method only ever clears npc1 and never assigns it. For Npc1 to board again,
				// the reference has to be set once more before the npcincar1 branch in a driver
				// block will act.
				npc1 = null;
				// With npcincar1 false, every driver block skips Npc1's branch, even if npc1 is
				// assigned again, until the flag is set once more.
				npcincar1=false;
			}
			// Npc2 goes through the same steps under the "Npc2" key. Trace: with Npc1 in seat 4
			// and Npc2 in seat 7, both branches run, both NPCs end on exit5, and seat4 and seat7
			// become free.
			if (npcincar2 == true && npc2) {
				// Npc2's eight tests run in the same order as Npc1's. For a stored 2 the NPC sits
				// on exit2 only until the override below.
				if(passengers["Npc2"] == 1){
					npc2.transform.position = exit1.position;
					seat1=false;
				}
				if(passengers["Npc2"] == 2){
					npc2.transform.position = exit2.position;
					seat2=false;
				}
				if(passengers["Npc2"] == 3){
					npc2.transform.position = exit3.position;
					seat3=false;
				}
				if(passengers["Npc2"] == 4){
					npc2.transform.position = exit4.position;
					seat4=false;
				}
				if(passengers["Npc2"] == 5){
					npc2.transform.position = exit5.position;
					seat5=false;
				}
				if(passengers["Npc2"] == 6){
					npc2.transform.position = exit6.position;
					seat6=false;
				}
				if(passengers["Npc2"] == 7){
					npc2.transform.position = exit7.position;
					seat7=false;
				}
				if(passengers["Npc2"] == 8){
					npc2.transform.position = exit8.position;
					seat8=false;
				}
				// Npc2's entry is cleared before the move to exit5, as it is for Npc1.
				passengers["Npc2"] = 0;
				// This assignment does not depend on the seat, so two NPCs released in the same
				// frame are placed on exactly the same position.
				npc2.transform.position = exit5.position;
				// Npc2 takes exit5's rotation too, so NPCs released together also face the same
				// way.
				npc2.transform.rotation = exit5.rotation;
				npc2.transform.localScale=new Vector3(1,1,1);
				npc2 = null;
				// Npc2 is never looked up by name, so after this line it stays out of the car
				// until both npc2 and npcincar2 are set again.
				npcincar2=false;
			}
			// Npc3 is released in the same shape. If npc3 is missing while npcincar3 is still
			// true, the branch is skipped and the flag stays set.
			if (npcincar3 == true && npc3) {
				// Npc3's branch repeats the pattern. A stored 8, for instance, frees seat8 and
				// still ends on exit5.
				if(passengers["Npc3"] == 1){
					npc3.transform.position = exit1.position;
					seat1=false;
				}
				if(passengers["Npc3"] == 2){
					npc3.transform.position = exit2.position;
					seat2=false;
				}
				if(passengers["Npc3"] == 3){
					npc3.transform.position = exit3.position;
					seat3=false;
				}
				if(passengers["Npc3"] == 4){
					npc3.transform.position = exit4.position;
					seat4=false;
				}
				if(passengers["Npc3"] == 5){
					npc3.transform.position = exit5.position;
					seat5=false;
				}
				if(passengers["Npc3"] == 6){
					npc3.transform.position = exit6.position;
					seat6=false;
				}
				if(passengers["Npc3"] == 7){
					npc3.transform.position = exit7.position;
					seat7=false;
				}
				if(passengers["Npc3"] == 8){
					npc3.transform.position = exit8.position;
					seat8=false;
				}
				// After this line Npc3's next search, in any driver block, starts again from seat
				// 2.
				passengers["Npc3"] = 0;
				// Npc3 is put on exit5 whatever seat it held, so its seat-matched move above has
				// no lasting effect on where it stands.
				npc3.transform.position = exit5.position;
				npc3.transform.rotation = exit5.rotation;
				npc3.transform.localScale=new Vector3(1,1,1);
				// npc3 is cleared here, and no line in this method assigns it again.
				npc3 = null;
				npcincar3=false;
			}
			// Each NPC branch reads and clears only its own passengers key, so NPCs in different
			// seats are all released in one frame without affecting one another's entries.
			if (npcincar4 == true && npc4) {
				// Npc4's seat tests read only passengers["Npc4"], an entry that none of the other
				// branches in this method writes.
				if(passengers["Npc4"] == 1){
					npc4.transform.position = exit1.position;
					seat1=false;
				}
				if(passengers["Npc4"] == 2){
					npc4.transform.position = exit2.position;
					seat2=false;
				}
				if(passengers["Npc4"] == 3){
					npc4.transform.position = exit3.position;
					seat3=false;
				}
				if(passengers["Npc4"] == 4){
					npc4.transform.position = exit4.position;
					seat4=false;
				}
				if(passengers["Npc4"] == 5){
					npc4.transform.position = exit5.position;
					seat5=false;
				}
				if(passengers["Npc4"] == 6){
					npc4.transform.position = exit6.position;
					seat6=false;
				}
				if(passengers["Npc4"] == 7){
					npc4.transform.position = exit7.position;
					seat7=false;
				}
				if(passengers["Npc4"] == 8){
					npc4.transform.position = exit8.position;
					seat8=false;
				}
				// Npc4's entry is reset even when none of its eight tests matched, which leaves it
				// ready for a fresh search.
				passengers["Npc4"] = 0;
				// exit5 again, so a released Npc4 shares its landing point with every other NPC
				// released in this block.
				npc4.transform.position = exit5.position;
				npc4.transform.rotation = exit5.rotation;
				npc4.transform.localScale=new Vector3(1,1,1);
				// With npc4 null, the driver blocks' test on npc4 fails as well as the one on
				// npcincar4, so both have to be set before Npc4 can board again.
				npc4 = null;
				npcincar4=false;
			}
			// If passengers["Npc5"] is 0 here, no seat test matches and no seat flag is freed.
			// npc5 is still moved to exit5, reset in scale and forgotten.
			if (npcincar5 == true && npc5) {
				if(passengers["Npc5"] == 1){
					npc5.transform.position = exit1.position;
					seat1=false;
				}
				if(passengers["Npc5"] == 2){
					npc5.transform.position = exit2.position;
					seat2=false;
				}
				if(passengers["Npc5"] == 3){
					npc5.transform.position = exit3.position;
					seat3=false;
				}
				if(passengers["Npc5"] == 4){
					npc5.transform.position = exit4.position;
					seat4=false;
				}
				// For Npc5 in seat 5, the seat-based move and the override both use exit5, so the
				// outcome is the same as for any other seat.
				if(passengers["Npc5"] == 5){
					npc5.transform.position = exit5.position;
					seat5=false;
				}
				if(passengers["Npc5"] == 6){
					npc5.transform.position = exit6.position;
					seat6=false;
				}
				if(passengers["Npc5"] == 7){
					npc5.transform.position = exit7.position;
					seat7=false;
				}
				if(passengers["Npc5"] == 8){
					npc5.transform.position = exit8.position;
					seat8=false;
				}
				passengers["Npc5"] = 0;
				// The override puts Npc5 on exit5 whether the seat tests matched one seat or none.
				npc5.transform.position = exit5.position;
				// The rotation is copied from exit5 for Npc5 as for the other NPCs; players in
				// this block keep their own rotation.
				npc5.transform.rotation = exit5.rotation;
				npc5.transform.localScale=new Vector3(1,1,1);
				// npc5 is set to null only after every write to its transform, since each of those
				// writes goes through this reference.
				npc5 = null;
				npcincar5=false;
			}
			// The seat flags freed across these branches are the ones the driver blocks test when
			// characters board again. An NPC released from seat 3 therefore makes seat 3 the first
			// candidate for the next rider.
			if (npcincar6 == true && npc6) {
				// Npc6's tests run next. Npc5 and Npc6 may be released in the same frame, and both
				// then end on exit5.
				if(passengers["Npc6"] == 1){
					npc6.transform.position = exit1.position;
					seat1=false;
				}
				if(passengers["Npc6"] == 2){
					npc6.transform.position = exit2.position;
					seat2=false;
				}
				if(passengers["Npc6"] == 3){
					npc6.transform.position = exit3.position;
					seat3=false;
				}
				if(passengers["Npc6"] == 4){
					npc6.transform.position = exit4.position;
					seat4=false;
				}
				if(passengers["Npc6"] == 5){
					npc6.transform.position = exit5.position;
					seat5=false;
				}
				if(passengers["Npc6"] == 6){
					npc6.transform.position = exit6.position;
					seat6=false;
				}
				if(passengers["Npc6"] == 7){
					npc6.transform.position = exit7.position;
					seat7=false;
				}
				if(passengers["Npc6"] == 8){
					npc6.transform.position = exit8.position;
					seat8=false;
				}
				// Npc6's entry is back to 0 here, so the seat it held is no longer recorded
				// anywhere except in the seat flag just freed.
				passengers["Npc6"] = 0;
				// Npc6 joins the others on exit5.
				npc6.transform.position = exit5.position;
				npc6.transform.rotation = exit5.rotation;
				npc6.transform.localScale=new Vector3(1,1,1);
				// Clearing npc6 together with npcincar6 below makes the driver blocks' Npc6 test
				// fail on both counts.
				npc6 = null;
				npcincar6=false;
			}
			// Npc7 is the last branch. Once it runs, every occupant that had both its reference
			// and its incar flag set has been released, and its passengers entry has been reset to
			// 0.
			if (npcincar7 == true && npc7) {
				// Npc7's tests free whichever seat it held. After this branch, every seat held by
				// an occupant with both its reference and its flag set is free again.
				if(passengers["Npc7"] == 1){
					npc7.transform.position = exit1.position;
					seat1=false;
				}
				if(passengers["Npc7"] == 2){
					npc7.transform.position = exit2.position;
					seat2=false;
				}
				if(passengers["Npc7"] == 3){
					npc7.transform.position = exit3.position;
					seat3=false;
				}
				if(passengers["Npc7"] == 4){
					npc7.transform.position = exit4.position;
					seat4=false;
				}
				if(passengers["Npc7"] == 5){
					npc7.transform.position = exit5.position;
					seat5=false;
				}
				if(passengers["Npc7"] == 6){
					npc7.transform.position = exit6.position;
					seat6=false;
				}
				if(passengers["Npc7"] == 7){
					npc7.transform.position = exit7.position;
					seat7=false;
				}
				if(passengers["Npc7"] == 8){
					npc7.transform.position = exit8.position;
					seat8=false;
				}
				// Npc7's entry is reset last among the NPCs; every NPC entry handled this frame
				// now reads 0.
				passengers["Npc7"] = 0;
				// Npc7 is placed on exit5 like each NPC before it.
				npc7.transform.position = exit5.position;
				// Npc7 faces the way exit5 faces, as the other released NPCs do.
				npc7.transform.rotation = exit5.rotation;
				npc7.transform.localScale=new Vector3(1,1,1);
				// With npc7 cleared, a later boarding needs npc7 to be set again before any driver
				// block acts on it.
				npc7 = null;
				// This is the last write of the evacuation block. With driver still 0 on later
				// frames, the block runs again but finds nothing flagged to release.
				npcincar7=false;
			}

		}

		// Player1 is at the wheel. In this block the driver is handled first, then Players 2, 3
		// and 4, then Npc1 to Npc7. Each seat search reads the flags left by the searches before
		// it, so this order decides who gets the lower seats when several characters board in the
		// same frame.
		if (driver == 1) {
			// A dead driver is dropped before any seating. The reference is cleared, p1incar and
			// menu are cleared and driver becomes 0. Player1's passengers entry and seat1 are
			// freed here, as the evacuation block that runs on the next frame skips a player whose
			// incar flag is false.
			if(MapChooser.player1Dead == true){
				p1=null;
				p1incar=false;
				driver=0;
				// menu is set false only on the dead-driver paths at the top of the driver blocks;
				// the releases inside seat 1 leave it unchanged.
				menu=false;
				// Writing 0 lets the seat-1 assignment below run again the next time Player1
				// drives while alive.
				passengers["Player1"] = 0;
				// seat1 is freed at once, although no passenger search would have claimed it,
				// since none of them tests seat1.
				seat1=false;
			}else{
				// While the driver is alive, p1incar is forced true every frame, so the driver
				// stays flagged in the car whatever else cleared the flag. The only way out of the
				// driver's seat is for driver to change away from 1.
				p1incar=true;
			}
			// The test reads the flag just set above, so it passes for a living driver and fails
			// for a dead one in this same frame.
			if (p1incar == true) {
				// When the reference is missing, it is looked up by hierarchy path. Seating sits
				// in the else, so it starts on the frame after the lookup succeeds. If nothing
				// exists at that path, Find returns null and the lookup is tried again on the next
				// frame.
				if (!p1) p1 = GameObject.Find ("/Players/Player1/");
				else {
					// The driver always takes seat 1 with no search. This is the only place in the
					// block where seated is raised. It happens once per boarding, because the
					// entry is 1 afterwards and this test fails on later frames.
					if(passengers["Player1"]==0){
						// The number is written before the test below reads it, so the driver is
						// placed on slot1 in the very frame the seat is given.
						passengers["Player1"] = 1;
						// seat1 mirrors the stored 1. It keeps the eight flags consistent, even
						// though the passenger searches never look at it.
						seat1=true;
						seated++;
					}
					// The stored 1 stays for the whole drive, so this test passes on each frame
					// and the driver is snapped to slot1 every time.
					if(passengers["Player1"]==1){
						// Seat 1 places the driver and also copies the car's rotation, so the
						// driver turns together with the car. The passenger seats copy only
						// position and local scale.
						p1.transform.position = slot1.position;
						// The driver's size in the car follows slot1's local scale, and is
						// returned to (1,1,1) on leaving.
						p1.transform.localScale = slot1.localScale;
						p1.transform.rotation = transform.rotation;
						// A death while seated sends the driver to exit1 at normal scale, frees
						// seat1, lowers seated and sets driver to 0. Unlike leaving by choice,
						// this path does not touch the Players input flags.
						if(MapChooser.player1Dead == true){
							p1.transform.position = exit1.position;
							p1.transform.localScale=new Vector3(1,1,1);
							p1 = null;
							p1incar=false;
							driver=0;
							seated--;
							passengers["Player1"] = 0;
							seat1=false;
						}
						// The driver also leaves on a Triangle press, when gas is zero or less, or
						// when Monolith.endgame is set. Because driver becomes 0, the next frame's
						// evacuation block puts out every occupant that is still flagged in the
						// car, so the car empties behind the driver.
						else if (Players.p1Triangle == true || gas <= 0 || Monolith.endgame == true) {
							// A death inside seat 1 and each of the three leave conditions all
							// place Player1 on exit1, the only exit the driver's seat uses.
							p1.transform.position = exit1.position;
							p1.transform.localScale=new Vector3(1,1,1);
							// With p1 null, the next frame in which driver is 1 looks Player1 up
							// again before seating it.
							p1 = null;
							p1incar=false;
							// driver becomes 0 only for later frames. The passenger branches below
							// sit inside this driver==1 block, which has already been entered, so
							// they still run in this same pass. With gas at or below zero or
							// endgame set, they release their riders at once, while after a
							// Triangle exit the riders stay until the next frame's evacuation.
							driver=0;
							seated--;
							passengers["Player1"] = 0;
							seat1=false;
							// Triangle is reset so that the press which caused the exit is used
							// up, and L1 and L2 are reset with it. Square and Circle keep their
							// values on this path, whereas the evacuation block resets all four.
							Players.p1L1=false;
							Players.p1L2=false;
							Players.p1Triangle=false;
						}	
					}
				}
			}
			// Player2 as a passenger. The branch runs only while p2incar is true, and nothing in
			// this block sets that flag, so boarding is signalled from outside this method. This
			// block then seats the player, carries it along and releases it.
			if (p2incar == true) {
				// A missing Player2 reference is found by its path. Seating, the slot snap and the
				// release checks all wait until a frame on which p2 is present.
				if (!p2) p2 = GameObject.Find ("/Players/Player2/");
				else {
					// Seat search: the first of seat2 to seat8 that is false is claimed and
					// marked, so seats fill from 2 upward. Example: with seats 2 and 3 taken and
					// seat 4 free, passengers["Player2"] becomes 4 and seat4 becomes true. If all
					// seven are taken, the entry stays 0, no slot test below matches, and the
					// search repeats on the next frame.
					if(passengers["Player2"]==0){
						// A car holding only the driver gives its first passenger seat 2, because
						// seat2 is the first flag tested here.
						if(seat2==false){
							passengers["Player2"] = 2;
							seat2=true;
						}else if(seat3==false){
							passengers["Player2"] = 3;
							seat3=true;
						}else if(seat4==false){
							passengers["Player2"] = 4;
							seat4=true;
						}else if(seat5==false){
							passengers["Player2"] = 5;
							seat5=true;
						}else if(seat6==false){
							passengers["Player2"] = 6;
							seat6=true;
						}else if(seat7==false){
							passengers["Player2"] = 7;
							seat7=true;
						}else if(seat8==false){
							// Seat 8 is claimed only when seats 2 to 7 are all true at the moment
							// Player2 searches.
							passengers["Player2"] = 8;
							seat8=true;
						}
					}
					// One test per seat follows. The search has already written the seat number,
					// so a player who boards this frame is snapped onto its slot in the same frame
					// rather than one frame later.
					if(passengers["Player2"]==2){
						// Position and local scale are copied from the slot transform every frame,
						// and that is what makes a passenger travel with the car. Rotation is not
						// copied, so a passenger keeps whatever facing it had.
						p2.transform.position = slot2.position;
						// The slot's local scale is applied to Player2 on every frame of the ride,
						// and (1,1,1) is written back when it leaves.
						p2.transform.localScale = slot2.localScale;
						// A passenger who dies is placed at the exit with its seat's number,
						// returned to normal scale and forgotten. Its seat flag is cleared at
						// once, so a character searched later in this same pass can take the seat.
						if(MapChooser.player2Dead == true){
							// exit2 serves both a death and a chosen exit from seat 2, so the
							// release point depends only on the seat, never on the reason.
							p2.transform.position = exit2.position;
							p2.transform.localScale=new Vector3(1,1,1);
							p2 = null;
							// Freeing seat2 here, before the later branches run, lets Player3,
							// Player4 or an NPC claim it further down in this same pass.
							seat2=false;
							seated--;
							p2incar=false;
							// The entry goes to 0 last, so the tests for seats 3 to 8 below fail
							// for Player2 in this frame.
							passengers["Player2"] = 0;
						}
						// Leaving by choice, an empty tank and the end of the game share one
						// release. For a passenger, only Triangle is consumed; L1 and L2 keep
						// their values, unlike when the driver leaves.
						else if (Players.p2Triangle == true || gas <= 0 || Monolith.endgame == true) {
							// The death check and this test form one if-else, so a dead Player2 is
							// released above and never reaches this test in the same frame; its
							// Triangle flag is then left untouched.
							p2.transform.position = exit2.position;
							p2.transform.localScale=new Vector3(1,1,1);
							p2 = null;
							seat2=false;
							seated--;
							p2incar=false;
							passengers["Player2"] = 0;
							// Only the Triangle press that ended the ride is used up; L1, L2,
							// Square and Circle for Player2 keep their values.
							Players.p2Triangle=false;
						}
					}
					// Seat 3 uses slot3 and exit3. These are separate ifs, but a player released
					// from seat 2 has entry 0 by now, so it cannot also match here in the same
					// frame.
					if(passengers["Player2"]==3){
						// Player2 is kept on slot3 each frame while its stored number is 3.
						p2.transform.position = slot3.position;
						p2.transform.localScale = slot3.localScale;
						if(MapChooser.player2Dead == true){
							// A dead Player2 in seat 3 is placed on exit3, at unit scale, and
							// loses its reference, so a later boarding starts with a lookup.
							p2.transform.position = exit3.position;
							p2.transform.localScale=new Vector3(1,1,1);
							p2 = null;
							seat3=false;
							seated--;
							p2incar=false;
							passengers["Player2"] = 0;
						}
						else if (Players.p2Triangle == true || gas <= 0 || Monolith.endgame == true) {
							// An empty tank releases Player2 from seat 3 whether or not Triangle
							// was pressed; Triangle is still cleared on this path.
							p2.transform.position = exit3.position;
							p2.transform.localScale=new Vector3(1,1,1);
							p2 = null;
							seat3=false;
							seated--;
							p2incar=false;
							passengers["Player2"] = 0;
							Players.p2Triangle=false;
						}
					}
					// Seat 4 has the same shape, with slot4, exit4 and seat4. With Player1 driving
					// and Player2 boarding alone, Player2 lands in seat 2; this test applies to
					// Player2 only when seats 2 and 3 were already held as it searched.
					if(passengers["Player2"]==4){
						// Player2 reaches seat 4 when seats 2 and 3 were flagged as it searched,
						// for example by riders seated on earlier frames.
						p2.transform.position = slot4.position;
						p2.transform.localScale = slot4.localScale;
						if(MapChooser.player2Dead == true){
							// exit4 receives Player2 on death from seat 4, matching the seat
							// number.
							p2.transform.position = exit4.position;
							p2.transform.localScale=new Vector3(1,1,1);
							p2 = null;
							seat4=false;
							seated--;
							p2incar=false;
							passengers["Player2"] = 0;
						}
						else if (Players.p2Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p2.transform.position = exit4.position;
							p2.transform.localScale=new Vector3(1,1,1);
							p2 = null;
							seat4=false;
							seated--;
							p2incar=false;
							passengers["Player2"] = 0;
							Players.p2Triangle=false;
						}
					}
					// Seat 5 uses slot5 and exit5. Inside each seat case the order is fixed: the
					// slot snap first, then the death check, then the leave conditions.
					if(passengers["Player2"]==5){
						// Seat 5 means seats 2 to 4 were held when Player2 searched.
						p2.transform.position = slot5.position;
						p2.transform.localScale = slot5.localScale;
						if(MapChooser.player2Dead == true){
							p2.transform.position = exit5.position;
							p2.transform.localScale=new Vector3(1,1,1);
							p2 = null;
							seat5=false;
							seated--;
							p2incar=false;
							passengers["Player2"] = 0;
						}
						else if (Players.p2Triangle == true || gas <= 0 || Monolith.endgame == true) {
							// On endgame, each seated player and NPC in this block meets its own
							// leave test in turn and is put on its own exit.
							p2.transform.position = exit5.position;
							p2.transform.localScale=new Vector3(1,1,1);
							p2 = null;
							seat5=false;
							seated--;
							p2incar=false;
							passengers["Player2"] = 0;
							Players.p2Triangle=false;
						}
					}
					// Seat 6 follows the same pattern. The number stored by the search is kept
					// until a release writes 0, so Player2 rides in seat 6 on every frame of the
					// trip, even after lower seats become free.
					if(passengers["Player2"]==6){
						// Slot6's position is copied to Player2 on each frame, so Player2 follows
						// the car's movement through that slot.
						p2.transform.position = slot6.position;
						p2.transform.localScale = slot6.localScale;
						if(MapChooser.player2Dead == true){
							p2.transform.position = exit6.position;
							p2.transform.localScale=new Vector3(1,1,1);
							p2 = null;
							seat6=false;
							seated--;
							p2incar=false;
							passengers["Player2"] = 0;
						}
						else if (Players.p2Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p2.transform.position = exit6.position;
							p2.transform.localScale=new Vector3(1,1,1);
							p2 = null;
							seat6=false;
							seated--;
							p2incar=false;
							passengers["Player2"] = 0;
							Players.p2Triangle=false;
						}
					}
					// Seat 7 is the second-to-last seat; Player2 gets it only when seats 2 to 6
					// were flagged as it searched.
					if(passengers["Player2"]==7){
						p2.transform.position = slot7.position;
						p2.transform.localScale = slot7.localScale;
						// A death in seat 7 moves Player2 to exit7 and frees seat7 for the NPC
						// branches further down.
						if(MapChooser.player2Dead == true){
							p2.transform.position = exit7.position;
							p2.transform.localScale=new Vector3(1,1,1);
							p2 = null;
							seat7=false;
							seated--;
							p2incar=false;
							passengers["Player2"] = 0;
						}
						else if (Players.p2Triangle == true || gas <= 0 || Monolith.endgame == true) {
							// A Triangle press from seat 7 releases Player2 at exit7 and consumes
							// that press.
							p2.transform.position = exit7.position;
							p2.transform.localScale=new Vector3(1,1,1);
							p2 = null;
							seat7=false;
							seated--;
							p2incar=false;
							passengers["Player2"] = 0;
							Players.p2Triangle=false;
						}
					}
					// Seat 8 is the last seat, and there is no slot beyond it. When seats 2 to 8
					// are all held as Player2 searches, no test in this chain applies, and Player2
					// is neither moved nor released until a seat frees up.
					if(passengers["Player2"]==8){
						// Seat 8 is the last possible seat for Player2, taken only when every
						// lower seat was flagged.
						p2.transform.position = slot8.position;
						p2.transform.localScale = slot8.localScale;
						if(MapChooser.player2Dead == true){
							p2.transform.position = exit8.position;
							p2.transform.localScale=new Vector3(1,1,1);
							p2 = null;
							seat8=false;
							seated--;
							p2incar=false;
							passengers["Player2"] = 0;
						}
						else if (Players.p2Triangle == true || gas <= 0 || Monolith.endgame == true) {
							// After a release from seat 8, seats 2 to 8 may all be free again if
							// no one else is aboard, so the next search starts from seat 2.
							p2.transform.position = exit8.position;
							p2.transform.localScale=new Vector3(1,1,1);
							p2 = null;
							seat8=false;
							seated--;
							p2incar=false;
							passengers["Player2"] = 0;
							Players.p2Triangle=false;
						}
					}
				}
			}
			// Player3 follows the same passenger steps. It searches after Player2, so if both
			// board in the same frame with seats 2 to 8 free, Player2 takes seat 2 and Player3
			// takes seat 3.
			if (p3incar == true) {
				// GameObject.Find returns only active objects, so an inactive Player3 leaves p3
				// null and the lookup is retried on every frame.
				if (!p3) p3 = GameObject.Find ("/Players/Player3/");
				else {
					// This is the same first-free-seat chain as Player2's, but it runs with the
					// flags Player2's branch has just left. A seat Player2 gave up this frame is
					// therefore already free for Player3.
					if(passengers["Player3"]==0){
						// With seats 2 to 8 all free, Player3 claims seat 2 here only when Player2
						// did not claim it earlier in this pass.
						if(seat2==false){
							passengers["Player3"] = 2;
							seat2=true;
						}else if(seat3==false){
							passengers["Player3"] = 3;
							seat3=true;
						}else if(seat4==false){
							passengers["Player3"] = 4;
							seat4=true;
						}else if(seat5==false){
							passengers["Player3"] = 5;
							seat5=true;
						}else if(seat6==false){
							passengers["Player3"] = 6;
							seat6=true;
						}else if(seat7==false){
							passengers["Player3"] = 7;
							seat7=true;
						}else if(seat8==false){
							passengers["Player3"] = 8;
							seat8=true;
						}
					}
					// Player3 ends up in seat 2 only when seat 2 was free at the moment Player3
					// searched, for example when Player2 never boarded or had already left that
					// seat.
					if(passengers["Player3"]==2){
						// Player3 is snapped to slot2 and takes its scale on every frame it holds
						// seat 2.
						p3.transform.position = slot2.position;
						p3.transform.localScale = slot2.localScale;
						// A dead Player3 in seat 2 goes to exit2; its Triangle flag is not read or
						// changed on this path.
						if(MapChooser.player3Dead == true){
							p3.transform.position = exit2.position;
							p3.transform.localScale=new Vector3(1,1,1);
							p3 = null;
							seat2=false;
							seated--;
							p3incar=false;
							passengers["Player3"] = 0;
						}
						else if (Players.p3Triangle == true || gas <= 0 || Monolith.endgame == true) {
							// Triangle, an empty tank or endgame releases Player3 from seat 2 at
							// exit2, and only Triangle among its input flags is cleared.
							p3.transform.position = exit2.position;
							p3.transform.localScale=new Vector3(1,1,1);
							p3 = null;
							seat2=false;
							seated--;
							p3incar=false;
							passengers["Player3"] = 0;
							Players.p3Triangle=false;
						}
					}
					// Seat 3 for Player3. A release frees seat3 before Player4's branch runs, so
					// Player4 can claim it in the same frame.
					if(passengers["Player3"]==3){
						// Player3 holds seat 3 when seat 2 was taken as it searched, which is the
						// common case when Player2 is also riding.
						p3.transform.position = slot3.position;
						p3.transform.localScale = slot3.localScale;
						if(MapChooser.player3Dead == true){
							p3.transform.position = exit3.position;
							p3.transform.localScale=new Vector3(1,1,1);
							p3 = null;
							seat3=false;
							seated--;
							p3incar=false;
							passengers["Player3"] = 0;
						}
						else if (Players.p3Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p3.transform.position = exit3.position;
							p3.transform.localScale=new Vector3(1,1,1);
							p3 = null;
							seat3=false;
							seated--;
							p3incar=false;
							passengers["Player3"] = 0;
							Players.p3Triangle=false;
						}
					}
					// Seat 4 for Player3 uses slot4 for the ride and exit4 for either release.
					if(passengers["Player3"]==4){
						p3.transform.position = slot4.position;
						p3.transform.localScale = slot4.localScale;
						if(MapChooser.player3Dead == true){
							p3.transform.position = exit4.position;
							p3.transform.localScale=new Vector3(1,1,1);
							p3 = null;
							seat4=false;
							seated--;
							p3incar=false;
							passengers["Player3"] = 0;
						}
						else if (Players.p3Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p3.transform.position = exit4.position;
							p3.transform.localScale=new Vector3(1,1,1);
							p3 = null;
							seat4=false;
							seated--;
							p3incar=false;
							passengers["Player3"] = 0;
							Players.p3Triangle=false;
						}
					}
					// Seat 5 for Player3: the search reached it only after seats 2, 3 and 4 were
					// all flagged.
					if(passengers["Player3"]==5){
						p3.transform.position = slot5.position;
						p3.transform.localScale = slot5.localScale;
				// The death check runs after the slot snap, so a dead Player3 is first moved to
				// slot5 and then to exit5 in the same frame.
				if(MapChooser.player3Dead == true){
					p3.transform.position = exit5.position;
					p3.transform.localScale=new Vector3(1,1,1);
					p3 = null;
					seat5=false;
					seated--;
					p3incar=false;
					passengers["Player3"] = 0;
				}
						else if (Players.p3Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p3.transform.position = exit5.position;
							p3.transform.localScale=new Vector3(1,1,1);
							p3 = null;
							seat5=false;
							seated--;
							p3incar=false;
							passengers["Player3"] = 0;
							Players.p3Triangle=false;
						}
					}
					// Player3 in seat 6 is kept on slot6 each frame until one of the two releases
					// below writes 0.
					if(passengers["Player3"]==6){
						p3.transform.position = slot6.position;
						p3.transform.localScale = slot6.localScale;
				if(MapChooser.player3Dead == true){
					p3.transform.position = exit6.position;
					p3.transform.localScale=new Vector3(1,1,1);
					p3 = null;
					seat6=false;
					seated--;
					p3incar=false;
					passengers["Player3"] = 0;
				}
						else if (Players.p3Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p3.transform.position = exit6.position;
							p3.transform.localScale=new Vector3(1,1,1);
							p3 = null;
							seat6=false;
							seated--;
							p3incar=false;
							passengers["Player3"] = 0;
							Players.p3Triangle=false;
						}
					}
					// Seat 7 for Player3: it stays Player3's seat even if lower seats free up,
					// because no search runs while the entry is not 0.
					if(passengers["Player3"]==7){
						p3.transform.position = slot7.position;
						p3.transform.localScale = slot7.localScale;
						if(MapChooser.player3Dead == true){
							p3.transform.position = exit7.position;
							p3.transform.localScale=new Vector3(1,1,1);
							p3 = null;
							seat7=false;
							seated--;
							p3incar=false;
							passengers["Player3"] = 0;
						}
						else if (Players.p3Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p3.transform.position = exit7.position;
							p3.transform.localScale=new Vector3(1,1,1);
							p3 = null;
							seat7=false;
							seated--;
							p3incar=false;
							passengers["Player3"] = 0;
							Players.p3Triangle=false;
						}
					}
					// Seat 8 is Player3's last case; a Player3 still at 0 matches none of these
					// tests and is neither moved nor released.
					if(passengers["Player3"]==8){
						p3.transform.position = slot8.position;
						p3.transform.localScale = slot8.localScale;
						if(MapChooser.player3Dead == true){
							p3.transform.position = exit8.position;
							p3.transform.localScale=new Vector3(1,1,1);
							p3 = null;
							seat8=false;
							seated--;
							p3incar=false;
							passengers["Player3"] = 0;
						}
						else if (Players.p3Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p3.transform.position = exit8.position;
							p3.transform.localScale=new Vector3(1,1,1);
							p3 = null;
							seat8=false;
							seated--;
							p3incar=false;
							passengers["Player3"] = 0;
							Players.p3Triangle=false;
						}
					}
				}
			}
			// Player4 searches after Players 2 and 3. Trace: Player1 is driving and Players 2 and
			// 3 already hold seats 2 and 3, so Player4's search passes two taken flags and claims
			// seat 4.
			if (p4incar == true) {
				// Player4 is looked up the same way; its seating waits until a frame on which the
				// reference is present.
				if (!p4) p4 = GameObject.Find ("/Players/Player4/");
				else {
					// The search runs only while Player4's entry is 0. Once a seat number from 2
					// to 8 is stored, the matching seat test reuses it every frame without
					// searching again.
					if(passengers["Player4"]==0){
						// Player4's search sees the flags left by the driver, Player2 and Player3
						// in this pass, so it claims the lowest seat none of them holds.
						if(seat2==false){
							passengers["Player4"] = 2;
							seat2=true;
						}else if(seat3==false){
							passengers["Player4"] = 3;
							seat3=true;
						}else if(seat4==false){
							passengers["Player4"] = 4;
							seat4=true;
						}else if(seat5==false){
							passengers["Player4"] = 5;
							seat5=true;
						}else if(seat6==false){
							passengers["Player4"] = 6;
							seat6=true;
						}else if(seat7==false){
							passengers["Player4"] = 7;
							seat7=true;
						}else if(seat8==false){
							passengers["Player4"] = 8;
							seat8=true;
						}
					}
					// Seat 2 for Player4. This case is reached only when seat 2 was free as
					// Player4 searched, which means Players 2 and 3 were not holding it at that
					// point in the pass.
					if(passengers["Player4"]==2){
						// Player4 on slot2 means seat 2 was false when Player4's search ran this
						// or an earlier frame.
						p4.transform.position = slot2.position;
						p4.transform.localScale = slot2.localScale;
						if(MapChooser.player4Dead == true){
							p4.transform.position = exit2.position;
							p4.transform.localScale=new Vector3(1,1,1);
							p4 = null;
							seat2=false;
							seated--;
							p4incar=false;
							passengers["Player4"] = 0;
						}
						else if (Players.p4Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p4.transform.position = exit2.position;
							p4.transform.localScale=new Vector3(1,1,1);
							p4 = null;
							seat2=false;
							seated--;
							p4incar=false;
							passengers["Player4"] = 0;
							Players.p4Triangle=false;
						}
					}
					// Seat 3 for Player4 uses slot3, and either release below frees seat3 for the
					// NPC searches that follow.
					if(passengers["Player4"]==3){
						p4.transform.position = slot3.position;
						p4.transform.localScale = slot3.localScale;
						if(MapChooser.player4Dead == true){
							p4.transform.position = exit3.position;
							p4.transform.localScale=new Vector3(1,1,1);
							p4 = null;
							seat3=false;
							seated--;
							p4incar=false;
							passengers["Player4"] = 0;
						}
						else if (Players.p4Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p4.transform.position = exit3.position;
							p4.transform.localScale=new Vector3(1,1,1);
							p4 = null;
							seat3=false;
							seated--;
							p4incar=false;
							passengers["Player4"] = 0;
							Players.p4Triangle=false;
						}
					}
					// Player4's usual seat when Players 2 and 3 also ride, as traced above.
					if(passengers["Player4"]==4){
						p4.transform.position = slot4.position;
						p4.transform.localScale = slot4.localScale;
						if(MapChooser.player4Dead == true){
							p4.transform.position = exit4.position;
							p4.transform.localScale=new Vector3(1,1,1);
							p4 = null;
							seat4=false;
							seated--;
							p4incar=false;
							passengers["Player4"] = 0;
						}
						else if (Players.p4Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p4.transform.position = exit4.position;
							p4.transform.localScale=new Vector3(1,1,1);
							p4 = null;
							seat4=false;
							seated--;
							p4incar=false;
							passengers["Player4"] = 0;
							Players.p4Triangle=false;
						}
					}
					// Seat 5 for Player4: its death and leave releases both use exit5.
					if(passengers["Player4"]==5){
						p4.transform.position = slot5.position;
						p4.transform.localScale = slot5.localScale;
				if(MapChooser.player4Dead == true){
					p4.transform.position = exit5.position;
					p4.transform.localScale=new Vector3(1,1,1);
					p4 = null;
					seat5=false;
					seated--;
					p4incar=false;
					passengers["Player4"] = 0;
				}
						else if (Players.p4Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p4.transform.position = exit5.position;
							p4.transform.localScale=new Vector3(1,1,1);
							p4 = null;
							seat5=false;
							seated--;
							p4incar=false;
							passengers["Player4"] = 0;
							Players.p4Triangle=false;
						}
					}
					// Seat 6 for Player4; NPC searches later in this pass see seat6 held while
					// Player4 rides.
					if(passengers["Player4"]==6){
						p4.transform.position = slot6.position;
						p4.transform.localScale = slot6.localScale;
				if(MapChooser.player4Dead == true){
					p4.transform.position = exit6.position;
					p4.transform.localScale=new Vector3(1,1,1);
					p4 = null;
					seat6=false;
					seated--;
					p4incar=false;
					passengers["Player4"] = 0;
				}
						else if (Players.p4Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p4.transform.position = exit6.position;
							p4.transform.localScale=new Vector3(1,1,1);
							p4 = null;
							seat6=false;
							seated--;
							p4incar=false;
							passengers["Player4"] = 0;
							Players.p4Triangle=false;
						}
					}
					// Seat 7 for Player4: the slot snap runs before the checks, so a release still
					// moves Player4 through slot7 before exit7 within the frame.
					if(passengers["Player4"]==7){
						p4.transform.position = slot7.position;
						p4.transform.localScale = slot7.localScale;
						if(MapChooser.player4Dead == true){
							p4.transform.position = exit7.position;
							p4.transform.localScale=new Vector3(1,1,1);
							p4 = null;
							seat7=false;
							seated--;
							p4incar=false;
							passengers["Player4"] = 0;
						}
						else if (Players.p4Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p4.transform.position = exit7.position;
							p4.transform.localScale=new Vector3(1,1,1);
							p4 = null;
							seat7=false;
							seated--;
							p4incar=false;
							passengers["Player4"] = 0;
							Players.p4Triangle=false;
						}
					}
					// Seat 8 for Player4 is the last player case in this block; the NPC branches
					// follow.
					if(passengers["Player4"]==8){
						p4.transform.position = slot8.position;
						p4.transform.localScale = slot8.localScale;
						if(MapChooser.player4Dead == true){
							p4.transform.position = exit8.position;
							p4.transform.localScale=new Vector3(1,1,1);
							p4 = null;
							seat8=false;
							seated--;
							p4incar=false;
							passengers["Player4"] = 0;
						}
						else if (Players.p4Triangle == true || gas <= 0 || Monolith.endgame == true) {
							// Triangle, an empty tank or endgame releases Player4 from seat 8 at
							// exit8, and Player4's Triangle is cleared.
							p4.transform.position = exit8.position;
							p4.transform.localScale=new Vector3(1,1,1);
							p4 = null;
							seat8=false;
							seated--;
							p4incar=false;
							passengers["Player4"] = 0;
							Players.p4Triangle=false;
						}
					}
				}
			}
			// Computer characters are handled after all the players, so in a frame where both
			// kinds board, the players get the lower seats. The branch needs npcincar1 and a live
			// npc1, and, unlike the player branches, it never looks the character up by name.
			if (npcincar1 == true && npc1) {
				// This is the same lowest-free-seat search the players use. An NPC that finds
				// every seat from 2 to 8 taken keeps entry 0 and tries again each frame.
				if(passengers["Npc1"] == 0){
					// Npc1 searches after all four players, so with Players 2, 3 and 4 in seats 2
					// to 4, Npc1 takes seat 5.
					if(seat2==false){
						passengers["Npc1"] = 2;
						seat2=true;
					}else if(seat3==false){
						passengers["Npc1"] = 3;
						seat3=true;
					}else if(seat4==false){
						passengers["Npc1"] = 4;
						seat4=true;
					}else if(seat5==false){
						passengers["Npc1"] = 5;
						seat5=true;
					}else if(seat6==false){
						passengers["Npc1"] = 6;
						seat6=true;
					}else if(seat7==false){
						passengers["Npc1"] = 7;
						seat7=true;
					}else if(seat8==false){
						passengers["Npc1"] = 8;
						seat8=true;
					}
				}
				// Npc1 is snapped onto slot 2 just like a player passenger. An NPC has no death or
				// button check here; it leaves only when gas is zero or less, when
				// Monolith.endgame is set, or when MapManager.targetMap is 0.
				if(passengers["Npc1"]==2){
					// Npc1's rotation is left as it was, so it keeps the facing it had when it
					// boarded.
					npc1.transform.position = slot2.position;
					npc1.transform.localScale = slot2.localScale;
					// These three conditions are re-tested every frame while the NPC is seated. An
					// NPC that boards when gas is already zero or below is therefore seated and
					// released in the same frame, and its seat is free again before the next
					// branch.
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						// A released NPC is put on its own seat's exit here, unlike the evacuation
						// block, which sends every NPC to exit5.
						npc1.transform.position = exit2.position;
						npc1.transform.localScale=new Vector3(1,1,1);
						// With npc1 null, the branch test fails from the next frame on, until npc1
						// and npcincar1 are set again.
						npc1 = null;
						npcincar1=false;
						seat2=false;
						seated--;
						passengers["Npc1"] = 0;
						// NPCController2.active1 is cleared as the NPC leaves. It is the only
						// change this branch makes outside the car's own fields; players have no
						// matching flag.
						NPCController2.active1=false;
					}
				}
				// Seat 3 for Npc1. After a release the entry is 0, so at most one of these seat
				// tests acts on Npc1 per frame.
				if(passengers["Npc1"]==3){
					// Npc1 in seat 3 is kept on slot3 while gas is above zero, endgame is false
					// and targetMap is not 0.
					npc1.transform.position = slot3.position;
					npc1.transform.localScale = slot3.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc1.transform.position = exit3.position;
						npc1.transform.localScale=new Vector3(1,1,1);
						npc1 = null;
						npcincar1=false;
						seat3=false;
						seated--;
						passengers["Npc1"] = 0;
						NPCController2.active1=false;
					}
				}
				// Seat 4 for Npc1 uses slot4 and exit4.
				if(passengers["Npc1"]==4){
					npc1.transform.position = slot4.position;
					npc1.transform.localScale = slot4.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc1.transform.position = exit4.position;
						npc1.transform.localScale=new Vector3(1,1,1);
						npc1 = null;
						npcincar1=false;
						seat4=false;
						seated--;
						passengers["Npc1"] = 0;
						NPCController2.active1=false;
					}
				}
				// Seat 5 for Npc1: exit5 is used on release, the same point the evacuation block
				// uses for every NPC.
				if(passengers["Npc1"]==5){
					npc1.transform.position = slot5.position;
					npc1.transform.localScale = slot5.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc1.transform.position = exit5.position;
						npc1.transform.localScale=new Vector3(1,1,1);
						npc1 = null;
						npcincar1=false;
						seat5=false;
						seated--;
						passengers["Npc1"] = 0;
						NPCController2.active1=false;
					}
				}
				// Seat 6 for Npc1 uses slot6 for the ride and exit6 for the release, and frees
				// seat6 for any NPC searched after Npc1.
				if(passengers["Npc1"]==6){
					// MapManager.targetMap at 0 releases NPCs but not players; the player
					// passenger branches test death, Triangle, gas and endgame instead.
					npc1.transform.position = slot6.position;
					npc1.transform.localScale = slot6.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc1.transform.position = exit6.position;
						npc1.transform.localScale=new Vector3(1,1,1);
						npc1 = null;
						npcincar1=false;
						seat6=false;
						seated--;
						passengers["Npc1"] = 0;
						NPCController2.active1=false;
					}
				}
				// Seat 7 for Npc1; a release here frees seat7 for Npc2 to Npc7 in this same pass.
				if(passengers["Npc1"]==7){
					npc1.transform.position = slot7.position;
					npc1.transform.localScale = slot7.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc1.transform.position = exit7.position;
						npc1.transform.localScale=new Vector3(1,1,1);
						npc1 = null;
						npcincar1=false;
						seat7=false;
						seated--;
						passengers["Npc1"] = 0;
						NPCController2.active1=false;
					}
				}
				// Seat 8 for Npc1. As in the player chain, it is the last test, and an Npc1
				// without a seat matches nothing here, so it is neither moved nor released.
				if(passengers["Npc1"]==8){
					// Npc1 on slot8 means seats 2 to 7 were all flagged when it searched.
					npc1.transform.position = slot8.position;
					npc1.transform.localScale = slot8.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc1.transform.position = exit8.position;
						npc1.transform.localScale=new Vector3(1,1,1);
						npc1 = null;
						npcincar1=false;
						seat8=false;
						seated--;
						passengers["Npc1"] = 0;
						NPCController2.active1=false;
					}
				}
			}
			// Npc2 is searched after Npc1. Trace with Player1 driving and no other players: Npc1
			// claims seat 2, then this search finds seat2 true and claims seat 3.
			if (npcincar2 == true && npc2) {
				// Npc2 searches only while its entry is 0, so a seat it already holds is kept for
				// the whole ride.
				if(passengers["Npc2"] == 0){
					if(seat2==false){
						passengers["Npc2"] = 2;
						seat2=true;
					}else if(seat3==false){
						passengers["Npc2"] = 3;
						seat3=true;
					}else if(seat4==false){
						passengers["Npc2"] = 4;
						seat4=true;
					}else if(seat5==false){
						passengers["Npc2"] = 5;
						seat5=true;
					}else if(seat6==false){
						passengers["Npc2"] = 6;
						seat6=true;
					}else if(seat7==false){
						passengers["Npc2"] = 7;
						seat7=true;
					}else if(seat8==false){
						passengers["Npc2"] = 8;
						seat8=true;
					}
				}
				// Npc2 is snapped onto slot2 when it holds seat 2, which happens only when Npc1
				// was not holding that seat as Npc2 searched.
				if(passengers["Npc2"]==2){
					npc2.transform.position = slot2.position;
					npc2.transform.localScale = slot2.localScale;
					// Any one of the three conditions releases Npc2; the driver staying at the
					// wheel does not keep it seated.
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc2.transform.position = exit2.position;
						npc2.transform.localScale=new Vector3(1,1,1);
						npc2 = null;
						npcincar2=false;
						seat2=false;
						seated--;
						passengers["Npc2"] = 0;
						// Each NPC clears its own flag on NPCController2 when it leaves; for Npc2
						// that flag is active2.
						NPCController2.active2=false;
					}
				}
				// Seat 3 for Npc2, its usual seat when Npc1 holds seat 2.
				if(passengers["Npc2"]==3){
					npc2.transform.position = slot3.position;
					npc2.transform.localScale = slot3.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc2.transform.position = exit3.position;
						npc2.transform.localScale=new Vector3(1,1,1);
						npc2 = null;
						npcincar2=false;
						seat3=false;
						seated--;
						passengers["Npc2"] = 0;
						NPCController2.active2=false;
					}
				}
				// Seat 4 for Npc2 uses slot4, and its release clears NPCController2.active2.
				if(passengers["Npc2"]==4){
					npc2.transform.position = slot4.position;
					npc2.transform.localScale = slot4.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc2.transform.position = exit4.position;
						npc2.transform.localScale=new Vector3(1,1,1);
						npc2 = null;
						npcincar2=false;
						seat4=false;
						seated--;
						passengers["Npc2"] = 0;
						NPCController2.active2=false;
					}
				}
				if(passengers["Npc2"]==5){
					npc2.transform.position = slot5.position;
					npc2.transform.localScale = slot5.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc2.transform.position = exit5.position;
						npc2.transform.localScale=new Vector3(1,1,1);
						npc2 = null;
						npcincar2=false;
						seat5=false;
						seated--;
						passengers["Npc2"] = 0;
						NPCController2.active2=false;
					}
				}
				if(passengers["Npc2"]==6){
					npc2.transform.position = slot6.position;
					npc2.transform.localScale = slot6.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc2.transform.position = exit6.position;
						npc2.transform.localScale=new Vector3(1,1,1);
						npc2 = null;
						npcincar2=false;
						seat6=false;
						seated--;
						passengers["Npc2"] = 0;
						NPCController2.active2=false;
					}
				}
				if(passengers["Npc2"]==7){
					npc2.transform.position = slot7.position;
					npc2.transform.localScale = slot7.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc2.transform.position = exit7.position;
						npc2.transform.localScale=new Vector3(1,1,1);
						npc2 = null;
						npcincar2=false;
						seat7=false;
						seated--;
						passengers["Npc2"] = 0;
						NPCController2.active2=false;
					}
				}
				// Seat 8 for Npc2, the last test in its chain.
				if(passengers["Npc2"]==8){
					npc2.transform.position = slot8.position;
					npc2.transform.localScale = slot8.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc2.transform.position = exit8.position;
						npc2.transform.localScale=new Vector3(1,1,1);
						npc2 = null;
						npcincar2=false;
						seat8=false;
						seated--;
						passengers["Npc2"] = 0;
						NPCController2.active2=false;
					}
				}
			}
			// Npc3 comes third among the NPCs. With the driver, Npc1 and Npc2 aboard, seats 2 and
			// 3 are taken and Npc3 takes seat 4.
			if (npcincar3 == true && npc3) {
				// Npc3 searches after Npc1 and Npc2, so it gets the lowest seat neither of them
				// nor any player holds.
				if(passengers["Npc3"] == 0){
					if(seat2==false){
						passengers["Npc3"] = 2;
						seat2=true;
					}else if(seat3==false){
						passengers["Npc3"] = 3;
						seat3=true;
					}else if(seat4==false){
						passengers["Npc3"] = 4;
						seat4=true;
					}else if(seat5==false){
						passengers["Npc3"] = 5;
						seat5=true;
					}else if(seat6==false){
						passengers["Npc3"] = 6;
						seat6=true;
					}else if(seat7==false){
						passengers["Npc3"] = 7;
						seat7=true;
					}else if(seat8==false){
						passengers["Npc3"] = 8;
						seat8=true;
					}
				}
				// Npc3 on slot2 means seat 2 was free when it searched, for example after an
				// earlier rider left it.
				if(passengers["Npc3"]==2){
					npc3.transform.position = slot2.position;
					npc3.transform.localScale = slot2.localScale;
					// All of these releases lower seated by one, the counter the driver raised on
					// boarding. The evacuation block later forces it back to zero in any case.
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc3.transform.position = exit2.position;
						npc3.transform.localScale=new Vector3(1,1,1);
						npc3 = null;
						npcincar3=false;
						seat2=false;
						seated--;
						passengers["Npc3"] = 0;
						NPCController2.active3=false;
					}
				}
				// Seat 3 for Npc3 uses slot3 and exit3, and its release clears
				// NPCController2.active3.
				if(passengers["Npc3"]==3){
					npc3.transform.position = slot3.position;
					npc3.transform.localScale = slot3.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc3.transform.position = exit3.position;
						npc3.transform.localScale=new Vector3(1,1,1);
						npc3 = null;
						npcincar3=false;
						seat3=false;
						seated--;
						passengers["Npc3"] = 0;
						NPCController2.active3=false;
					}
				}
				// Seat 4 for Npc3, its seat in the trace with the driver, Npc1 and Npc2 aboard.
				if(passengers["Npc3"]==4){
					npc3.transform.position = slot4.position;
					npc3.transform.localScale = slot4.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc3.transform.position = exit4.position;
						npc3.transform.localScale=new Vector3(1,1,1);
						npc3 = null;
						npcincar3=false;
						seat4=false;
						seated--;
						passengers["Npc3"] = 0;
						NPCController2.active3=false;
					}
				}
				if(passengers["Npc3"]==5){
					npc3.transform.position = slot5.position;
					npc3.transform.localScale = slot5.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc3.transform.position = exit5.position;
						npc3.transform.localScale=new Vector3(1,1,1);
						npc3 = null;
						npcincar3=false;
						seat5=false;
						seated--;
						passengers["Npc3"] = 0;
						NPCController2.active3=false;
					}
				}
				if(passengers["Npc3"]==6){
					npc3.transform.position = slot6.position;
					npc3.transform.localScale = slot6.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc3.transform.position = exit6.position;
						npc3.transform.localScale=new Vector3(1,1,1);
						npc3 = null;
						npcincar3=false;
						seat6=false;
						seated--;
						passengers["Npc3"] = 0;
						NPCController2.active3=false;
					}
				}
				if(passengers["Npc3"]==7){
					npc3.transform.position = slot7.position;
					npc3.transform.localScale = slot7.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc3.transform.position = exit7.position;
						npc3.transform.localScale=new Vector3(1,1,1);
						npc3 = null;
						npcincar3=false;
						seat7=false;
						seated--;
						passengers["Npc3"] = 0;
						NPCController2.active3=false;
					}
				}
				// Seat 8 for Npc3 is reached only when seats 2 to 7 were all flagged as Npc3
				// searched.
				if(passengers["Npc3"]==8){
					npc3.transform.position = slot8.position;
					npc3.transform.localScale = slot8.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc3.transform.position = exit8.position;
						npc3.transform.localScale=new Vector3(1,1,1);
						npc3 = null;
						npcincar3=false;
						seat8=false;
						seated--;
						passengers["Npc3"] = 0;
						NPCController2.active3=false;
					}
				}
			}
			// Npc4 continues the chain. Each NPC branch is independent, so Npc4 can be seated even
			// when npc1 to npc3 are missing or not flagged in the car.
			if (npcincar4 == true && npc4) {
				// Npc4 searches while its entry is 0, with the flags the earlier branches left
				// this frame.
				if(passengers["Npc4"] == 0){
					if(seat2==false){
						passengers["Npc4"] = 2;
						seat2=true;
					}else if(seat3==false){
						passengers["Npc4"] = 3;
						seat3=true;
					}else if(seat4==false){
						passengers["Npc4"] = 4;
						seat4=true;
					}else if(seat5==false){
						passengers["Npc4"] = 5;
						seat5=true;
					}else if(seat6==false){
						passengers["Npc4"] = 6;
						seat6=true;
					}else if(seat7==false){
						passengers["Npc4"] = 7;
						seat7=true;
					}else if(seat8==false){
						passengers["Npc4"] = 8;
						seat8=true;
					}
				}
				// Npc4 can still end up in seat 2 if it boards after seat 2 has been freed,
				// because every search starts again from seat 2.
				if(passengers["Npc4"]==2){
					// Npc4 in seat 2 follows slot2 each frame until one of the three leave
					// conditions holds.
					npc4.transform.position = slot2.position;
					npc4.transform.localScale = slot2.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc4.transform.position = exit2.position;
						npc4.transform.localScale=new Vector3(1,1,1);
						npc4 = null;
						npcincar4=false;
						seat2=false;
						seated--;
						passengers["Npc4"] = 0;
						NPCController2.active4=false;
					}
				}
				// Seat 3 for Npc4; a release clears NPCController2.active4 and frees seat3.
				if(passengers["Npc4"]==3){
					npc4.transform.position = slot3.position;
					npc4.transform.localScale = slot3.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc4.transform.position = exit3.position;
						npc4.transform.localScale=new Vector3(1,1,1);
						npc4 = null;
						npcincar4=false;
						seat3=false;
						seated--;
						passengers["Npc4"] = 0;
						NPCController2.active4=false;
					}
				}
				if(passengers["Npc4"]==4){
					npc4.transform.position = slot4.position;
					npc4.transform.localScale = slot4.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc4.transform.position = exit4.position;
						npc4.transform.localScale=new Vector3(1,1,1);
						npc4 = null;
						npcincar4=false;
						seat4=false;
						seated--;
						passengers["Npc4"] = 0;
						NPCController2.active4=false;
					}
				}
				if(passengers["Npc4"]==5){
					npc4.transform.position = slot5.position;
					npc4.transform.localScale = slot5.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc4.transform.position = exit5.position;
						npc4.transform.localScale=new Vector3(1,1,1);
						npc4 = null;
						npcincar4=false;
						seat5=false;
						seated--;
						passengers["Npc4"] = 0;
						NPCController2.active4=false;
					}
				}
				if(passengers["Npc4"]==6){
					npc4.transform.position = slot6.position;
					npc4.transform.localScale = slot6.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc4.transform.position = exit6.position;
						npc4.transform.localScale=new Vector3(1,1,1);
						npc4 = null;
						npcincar4=false;
						seat6=false;
						seated--;
						passengers["Npc4"] = 0;
						NPCController2.active4=false;
					}
				}
				if(passengers["Npc4"]==7){
					npc4.transform.position = slot7.position;
					npc4.transform.localScale = slot7.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc4.transform.position = exit7.position;
						npc4.transform.localScale=new Vector3(1,1,1);
						npc4 = null;
						npcincar4=false;
						seat7=false;
						seated--;
						passengers["Npc4"] = 0;
						NPCController2.active4=false;
					}
				}
				// Seat 8 for Npc4 is its last case.
				if(passengers["Npc4"]==8){
					npc4.transform.position = slot8.position;
					npc4.transform.localScale = slot8.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc4.transform.position = exit8.position;
						npc4.transform.localScale=new Vector3(1,1,1);
						npc4 = null;
						npcincar4=false;
						seat8=false;
						seated--;
						passengers["Npc4"] = 0;
						NPCController2.active4=false;
					}
				}
			}
			// Npc5's branch. If Npc5 boards in the same frame as Player3 while Player1 drives,
			// Player3 is seated first, because all player branches run before the NPC branches.
			if (npcincar5 == true && npc5) {
				// Npc5 searches fifth among the NPCs, after all players and Npc1 to Npc4.
				if(passengers["Npc5"] == 0){
					if(seat2==false){
						passengers["Npc5"] = 2;
						seat2=true;
					}else if(seat3==false){
						passengers["Npc5"] = 3;
						seat3=true;
					}else if(seat4==false){
						passengers["Npc5"] = 4;
						seat4=true;
					}else if(seat5==false){
						passengers["Npc5"] = 5;
						seat5=true;
					}else if(seat6==false){
						passengers["Npc5"] = 6;
						seat6=true;
					}else if(seat7==false){
						passengers["Npc5"] = 7;
						seat7=true;
					}else if(seat8==false){
						passengers["Npc5"] = 8;
						seat8=true;
					}
				}
				// A passenger's slot scale is reapplied every frame, so anything else that changes
				// an NPC's local scale during the ride is overwritten here until the NPC is
				// released.
				if(passengers["Npc5"]==2){
					// Npc5 is placed on slot2 only when seat 2 was free at the time it searched.
					npc5.transform.position = slot2.position;
					npc5.transform.localScale = slot2.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc5.transform.position = exit2.position;
						npc5.transform.localScale=new Vector3(1,1,1);
						npc5 = null;
						npcincar5=false;
						seat2=false;
						seated--;
						passengers["Npc5"] = 0;
						NPCController2.active5=false;
					}
				}
				if(passengers["Npc5"]==3){
					npc5.transform.position = slot3.position;
					npc5.transform.localScale = slot3.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc5.transform.position = exit3.position;
						npc5.transform.localScale=new Vector3(1,1,1);
						npc5 = null;
						npcincar5=false;
						seat3=false;
						seated--;
						passengers["Npc5"] = 0;
						NPCController2.active5=false;
					}
				}
				if(passengers["Npc5"]==4){
					npc5.transform.position = slot4.position;
					npc5.transform.localScale = slot4.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc5.transform.position = exit4.position;
						npc5.transform.localScale=new Vector3(1,1,1);
						npc5 = null;
						npcincar5=false;
						seat4=false;
						seated--;
						passengers["Npc5"] = 0;
						NPCController2.active5=false;
					}
				}
				// Seat 5 for Npc5: it shares its number with the NPC but not by design of the
				// search, which simply gave out the lowest free seat.
				if(passengers["Npc5"]==5){
					npc5.transform.position = slot5.position;
					npc5.transform.localScale = slot5.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc5.transform.position = exit5.position;
						npc5.transform.localScale=new Vector3(1,1,1);
						npc5 = null;
						npcincar5=false;
						seat5=false;
						seated--;
						passengers["Npc5"] = 0;
						NPCController2.active5=false;
					}
				}
				if(passengers["Npc5"]==6){
					npc5.transform.position = slot6.position;
					npc5.transform.localScale = slot6.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc5.transform.position = exit6.position;
						npc5.transform.localScale=new Vector3(1,1,1);
						npc5 = null;
						npcincar5=false;
						seat6=false;
						seated--;
						passengers["Npc5"] = 0;
						NPCController2.active5=false;
					}
				}
				if(passengers["Npc5"]==7){
					npc5.transform.position = slot7.position;
					npc5.transform.localScale = slot7.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc5.transform.position = exit7.position;
						npc5.transform.localScale=new Vector3(1,1,1);
						npc5 = null;
						npcincar5=false;
						seat7=false;
						seated--;
						passengers["Npc5"] = 0;
						NPCController2.active5=false;
					}
				}
				// Seat 8 for Npc5 uses slot8 and exit8.
				if(passengers["Npc5"]==8){
					npc5.transform.position = slot8.position;
					npc5.transform.localScale = slot8.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc5.transform.position = exit8.position;
						npc5.transform.localScale=new Vector3(1,1,1);
						npc5 = null;
						npcincar5=false;
						seat8=false;
						seated--;
						passengers["Npc5"] = 0;
						NPCController2.active5=false;
					}
				}
			}
			// Npc6: with Player1 driving and Players 2 and 3 plus Npc1 to Npc5 aboard, seats 2 to
			// 8 are already full when this search runs. Npc6 gets no seat and keeps trying on
			// later frames.
			if (npcincar6 == true && npc6) {
				// Npc6's search runs with the flags left by every earlier branch, so it sees every
				// seat claimed so far in this pass.
				if(passengers["Npc6"] == 0){
					if(seat2==false){
						passengers["Npc6"] = 2;
						seat2=true;
					}else if(seat3==false){
						passengers["Npc6"] = 3;
						seat3=true;
					}else if(seat4==false){
						passengers["Npc6"] = 4;
						seat4=true;
					}else if(seat5==false){
						passengers["Npc6"] = 5;
						seat5=true;
					}else if(seat6==false){
						passengers["Npc6"] = 6;
						seat6=true;
					}else if(seat7==false){
						passengers["Npc6"] = 7;
						seat7=true;
					}else if(seat8==false){
						passengers["Npc6"] = 8;
						seat8=true;
					}
				}
				// Npc6 on slot2 each frame while it holds seat 2.
				if(passengers["Npc6"]==2){
					npc6.transform.position = slot2.position;
					npc6.transform.localScale = slot2.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc6.transform.position = exit2.position;
						npc6.transform.localScale=new Vector3(1,1,1);
						npc6 = null;
						npcincar6=false;
						seat2=false;
						seated--;
						passengers["Npc6"] = 0;
						NPCController2.active6=false;
					}
				}
				if(passengers["Npc6"]==3){
					npc6.transform.position = slot3.position;
					npc6.transform.localScale = slot3.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc6.transform.position = exit3.position;
						npc6.transform.localScale=new Vector3(1,1,1);
						npc6 = null;
						npcincar6=false;
						seat3=false;
						seated--;
						passengers["Npc6"] = 0;
						NPCController2.active6=false;
					}
				}
				if(passengers["Npc6"]==4){
					npc6.transform.position = slot4.position;
					npc6.transform.localScale = slot4.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc6.transform.position = exit4.position;
						npc6.transform.localScale=new Vector3(1,1,1);
						npc6 = null;
						npcincar6=false;
						seat4=false;
						seated--;
						passengers["Npc6"] = 0;
						NPCController2.active6=false;
					}
				}
				if(passengers["Npc6"]==5){
					npc6.transform.position = slot5.position;
					npc6.transform.localScale = slot5.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc6.transform.position = exit5.position;
						npc6.transform.localScale=new Vector3(1,1,1);
						npc6 = null;
						npcincar6=false;
						seat5=false;
						seated--;
						passengers["Npc6"] = 0;
						NPCController2.active6=false;
					}
				}
				// Seat 6 for Npc6 uses slot6; its release clears NPCController2.active6.
				if(passengers["Npc6"]==6){
					npc6.transform.position = slot6.position;
					npc6.transform.localScale = slot6.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc6.transform.position = exit6.position;
						npc6.transform.localScale=new Vector3(1,1,1);
						npc6 = null;
						npcincar6=false;
						seat6=false;
						seated--;
						passengers["Npc6"] = 0;
						NPCController2.active6=false;
					}
				}
				if(passengers["Npc6"]==7){
					npc6.transform.position = slot7.position;
					npc6.transform.localScale = slot7.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc6.transform.position = exit7.position;
						npc6.transform.localScale=new Vector3(1,1,1);
						npc6 = null;
						npcincar6=false;
						seat7=false;
						seated--;
						passengers["Npc6"] = 0;
						NPCController2.active6=false;
					}
				}
				// Seat 8 for Npc6 is its last test; an Npc6 with entry 0 passes through all of
				// them unchanged.
				if(passengers["Npc6"]==8){
					npc6.transform.position = slot8.position;
					npc6.transform.localScale = slot8.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc6.transform.position = exit8.position;
						npc6.transform.localScale=new Vector3(1,1,1);
						npc6 = null;
						npcincar6=false;
						seat8=false;
						seated--;
						passengers["Npc6"] = 0;
						NPCController2.active6=false;
					}
				}
			}
			// Npc7 is searched last, so it is the first to miss out when the car is full. It gets
			// a seat as soon as any of seat2 to seat8 is false at the moment its branch runs.
			if (npcincar7 == true && npc7) {
				// Npc7 searches last, so its search sees every seat claimed earlier in this pass
				// as taken.
				if(passengers["Npc7"] == 0){
					if(seat2==false){
						passengers["Npc7"] = 2;
						seat2=true;
					}else if(seat3==false){
						passengers["Npc7"] = 3;
						seat3=true;
					}else if(seat4==false){
						passengers["Npc7"] = 4;
						seat4=true;
					}else if(seat5==false){
						passengers["Npc7"] = 5;
						seat5=true;
					}else if(seat6==false){
						passengers["Npc7"] = 6;
						seat6=true;
					}else if(seat7==false){
						passengers["Npc7"] = 7;
						seat7=true;
					}else if(seat8==false){
						passengers["Npc7"] = 8;
						seat8=true;
					}
				}
				// Npc7 on slot2 while it holds seat 2.
				if(passengers["Npc7"]==2){
					npc7.transform.position = slot2.position;
					npc7.transform.localScale = slot2.localScale;
					// When the last NPC is released, no branch in this block follows it, so the
					// seat it frees stays empty until the next frame's pass.
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc7.transform.position = exit2.position;
						npc7.transform.localScale=new Vector3(1,1,1);
						npc7 = null;
						npcincar7=false;
						seat2=false;
						seated--;
						passengers["Npc7"] = 0;
						NPCController2.active7=false;
					}
				}
				if(passengers["Npc7"]==3){
					npc7.transform.position = slot3.position;
					npc7.transform.localScale = slot3.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc7.transform.position = exit3.position;
						npc7.transform.localScale=new Vector3(1,1,1);
						npc7 = null;
						npcincar7=false;
						seat3=false;
						seated--;
						passengers["Npc7"] = 0;
						NPCController2.active7=false;
					}
				}
				if(passengers["Npc7"]==4){
					npc7.transform.position = slot4.position;
					npc7.transform.localScale = slot4.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc7.transform.position = exit4.position;
						npc7.transform.localScale=new Vector3(1,1,1);
						npc7 = null;
						npcincar7=false;
						seat4=false;
						seated--;
						passengers["Npc7"] = 0;
						NPCController2.active7=false;
					}
				}
				if(passengers["Npc7"]==5){
					npc7.transform.position = slot5.position;
					npc7.transform.localScale = slot5.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc7.transform.position = exit5.position;
						npc7.transform.localScale=new Vector3(1,1,1);
						npc7 = null;
						npcincar7=false;
						seat5=false;
						seated--;
						passengers["Npc7"] = 0;
						NPCController2.active7=false;
					}
				}
				if(passengers["Npc7"]==6){
					npc7.transform.position = slot6.position;
					npc7.transform.localScale = slot6.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc7.transform.position = exit6.position;
						npc7.transform.localScale=new Vector3(1,1,1);
						npc7 = null;
						npcincar7=false;
						seat6=false;
						seated--;
						passengers["Npc7"] = 0;
						NPCController2.active7=false;
					}
				}
				// Seat 7 for Npc7 uses slot7 and exit7, and its release clears
				// NPCController2.active7.
				if(passengers["Npc7"]==7){
					npc7.transform.position = slot7.position;
					npc7.transform.localScale = slot7.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc7.transform.position = exit7.position;
						npc7.transform.localScale=new Vector3(1,1,1);
						npc7 = null;
						npcincar7=false;
						seat7=false;
						seated--;
						passengers["Npc7"] = 0;
						NPCController2.active7=false;
					}
				}
				// Seat 8 for Npc7, the final seat test of the Player1-driven block.
				if(passengers["Npc7"]==8){
					npc7.transform.position = slot8.position;
					npc7.transform.localScale = slot8.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc7.transform.position = exit8.position;
						npc7.transform.localScale=new Vector3(1,1,1);
						npc7 = null;
						npcincar7=false;
						seat8=false;
						seated--;
						passengers["Npc7"] = 0;
						NPCController2.active7=false;
					}
				}
			}
		}

		// Player2 is at the wheel. The steps match the Player1-driven block, with Player2 in seat
		// 1 and Player1 moved into the passenger order ahead of Players 3 and 4, followed by Npc1
		// to Npc7.
		if (driver == 2) {
			// This dead check runs every frame before seating, so a dead Player2 never reaches
			// seat 1. After driver is set to 0, the rest of this block still runs once more this
			// frame, and the car is emptied on the next one.
			if(MapChooser.player2Dead == true){
				p2=null;
				p2incar=false;
				driver=0;
				// menu is cleared together with driver only on this dead-driver path; the seat-1
				// releases further down leave it as it is.
				menu=false;
				// The entry is reset so that Player2's next drive, while alive, goes through the
				// seat-1 assignment again.
				passengers["Player2"] = 0;
				seat1=false;
			}else{
				// A living driver is kept flagged in the car every frame. Leaving the seat means
				// driver changing away from 2.
				p2incar=true;
			}
			// For a dead Player2 the flag is now false, so the whole driver branch below is
			// skipped this frame.
			if (p2incar == true) {
				// Player2 is found by its path when the reference is missing, and seating waits
				// for a later frame.
				if (!p2) p2 = GameObject.Find ("/Players/Player2/");
				else {
					// Seat 1 is assigned and seated raised only while the entry is 0, so the
					// counter goes up once per boarding, not once per frame.
					if(passengers["Player2"]==0){
						// Player2's entry becomes 1, the driver's seat number, which the
						// evacuation block would map to exit1.
						passengers["Player2"] = 1;
						seat1=true;
						seated++;
					}
					// This test passes on each frame of the drive, keeping Player2 on slot1 while
					// the car moves.
					if(passengers["Player2"]==1){
						p2.transform.position = slot1.position;
						p2.transform.localScale = slot1.localScale;
						// Only the driver copies the car's rotation. Passengers below are placed
						// by position and scale alone.
						p2.transform.rotation = transform.rotation;
						// A death in the driver's seat ends the drive at exit1, frees seat1 and
						// sets driver to 0. The input flags keep their values on this path.
						if(MapChooser.player2Dead == true){
							// A dead driver in seat 1 goes to exit1, like a driver leaving by
							// choice.
							p2.transform.position = exit1.position;
							p2.transform.localScale=new Vector3(1,1,1);
							p2 = null;
							p2incar=false;
							driver=0;
							passengers["Player2"] = 0;
							seat1=false;
							seated--;
						}
						// Triangle, an empty tank or Monolith.endgame sends the driver to exit1.
						// Triangle, L1 and L2 are cleared, and driver becomes 0, which empties the
						// rest of the car on the next frame.
						else if (Players.p2Triangle == true || gas <= 0 || Monolith.endgame == true) {
							// Player2 leaves the wheel on Triangle, an empty tank or endgame, and
							// each of these puts it on exit1.
							p2.transform.position = exit1.position;
							p2.transform.localScale=new Vector3(1,1,1);
							p2 = null;
							p2incar=false;
							// driver is 0 for later frames, but the Player1, Player3, Player4 and
							// NPC branches below still run in this pass because the driver==2
							// block was already entered.
							driver=0;
							passengers["Player2"] = 0;
							seat1=false;
							seated--;
							// Player2's L1 and L2 are cleared with Triangle, while Square and
							// Circle keep their values on this path.
							Players.p2L1=false;
							Players.p2L2=false;
							Players.p2Triangle=false;
						}	
					}
				}
			}
			// Player1 rides as a passenger in this block and is checked before Players 3 and 4, so
			// with seats free it takes seat 2.
			if (p1incar == true) {
				// GameObject.Find returns only active objects, so an inactive Player1 leaves p1
				// null and the lookup is retried every frame.
				if (!p1) p1 = GameObject.Find ("/Players/Player1/");
				else {
					// The search runs only while Player1's entry is 0. Once a seat number from 2
					// to 8 is stored, the matching test below keeps using it every frame.
					if(passengers["Player1"]==0){
						// Player1 is the first passenger to search in this block, so the only
						// flags already set are those of riders seated on earlier frames.
						if(seat2==false){
							passengers["Player1"] = 2;
							seat2=true;
						}else if(seat3==false){
							passengers["Player1"] = 3;
							seat3=true;
						}else if(seat4==false){
							passengers["Player1"] = 4;
							seat4=true;
						}else if(seat5==false){
							passengers["Player1"] = 5;
							seat5=true;
						}else if(seat6==false){
							passengers["Player1"] = 6;
							seat6=true;
						}else if(seat7==false){
							passengers["Player1"] = 7;
							seat7=true;
						}else if(seat8==false){
							passengers["Player1"] = 8;
							seat8=true;
						}
					}
					// Seat 2 for Player1 takes position and scale from slot2, then runs the same
					// two release checks as the other passengers, each of which frees seat2.
					if(passengers["Player1"]==2){
						p1.transform.position = slot2.position;
						p1.transform.localScale = slot2.localScale;
						if(MapChooser.player1Dead == true){
							p1.transform.position = exit2.position;
							p1.transform.localScale=new Vector3(1,1,1);
							p1 = null;
							seat2=false;
							p1incar=false;
							passengers["Player1"] = 0;
						}
						else if (Players.p1Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p1.transform.position = exit2.position;
							p1.transform.localScale=new Vector3(1,1,1);
							p1 = null;
							seat2=false;
							p1incar=false;
							passengers["Player1"] = 0;
							Players.p1Triangle=false;
						}
					}
					// Seat 3 for Player1. A release here lowers seated and frees seat3 for any
					// character searched later in this pass.
					if(passengers["Player1"]==3){
						p1.transform.position = slot3.position;
						p1.transform.localScale = slot3.localScale;
						// A dead Player1 is put on exit3 before the Triangle test is reached, so
						// Player1's Triangle flag keeps its value on this path.
						if(MapChooser.player1Dead == true){
							p1.transform.position = exit3.position;
							p1.transform.localScale=new Vector3(1,1,1);
							p1 = null;
							seat3=false;
							seated--;
							p1incar=false;
							passengers["Player1"] = 0;
						}
						else if (Players.p1Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p1.transform.position = exit3.position;
							p1.transform.localScale=new Vector3(1,1,1);
							p1 = null;
							seat3=false;
							seated--;
							p1incar=false;
							passengers["Player1"] = 0;
							Players.p1Triangle=false;
						}
					}
					// Seat 4 for Player1 is reached when seats 2 and 3 were held at search time,
					// for example by Players 3 and 4 from an earlier frame.
					if(passengers["Player1"]==4){
						// Player1 is snapped to slot4 and takes its scale on every frame of the
						// ride.
						p1.transform.position = slot4.position;
						p1.transform.localScale = slot4.localScale;
						if(MapChooser.player1Dead == true){
							p1.transform.position = exit4.position;
							p1.transform.localScale=new Vector3(1,1,1);
							p1 = null;
							seat4=false;
							seated--;
							p1incar=false;
							passengers["Player1"] = 0;
						}
						else if (Players.p1Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p1.transform.position = exit4.position;
							p1.transform.localScale=new Vector3(1,1,1);
							p1 = null;
							seat4=false;
							seated--;
							p1incar=false;
							passengers["Player1"] = 0;
							Players.p1Triangle=false;
						}
					}
					// Seat 5 for Player1 is reached only after seats 2, 3 and 4 are all flagged,
					// for example by riders from earlier frames.
					if(passengers["Player1"]==5){
						p1.transform.position = slot5.position;
						p1.transform.localScale = slot5.localScale;
						if(MapChooser.player1Dead == true){
							p1.transform.position = exit5.position;
							p1.transform.localScale=new Vector3(1,1,1);
							p1 = null;
							seat5=false;
							seated--;
							p1incar=false;
							passengers["Player1"] = 0;
						}
						else if (Players.p1Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p1.transform.position = exit5.position;
							p1.transform.localScale=new Vector3(1,1,1);
							p1 = null;
							seat5=false;
							seated--;
							p1incar=false;
							passengers["Player1"] = 0;
							Players.p1Triangle=false;
						}
					}
					// Seat 6 for Player1 uses slot6 for the ride and exit6 for either release.
					if(passengers["Player1"]==6){
						p1.transform.position = slot6.position;
						p1.transform.localScale = slot6.localScale;
						if(MapChooser.player1Dead == true){
							p1.transform.position = exit6.position;
							p1.transform.localScale=new Vector3(1,1,1);
							p1 = null;
							seat6=false;
							seated--;
							p1incar=false;
							passengers["Player1"] = 0;
						}
						else if (Players.p1Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p1.transform.position = exit6.position;
							p1.transform.localScale=new Vector3(1,1,1);
							p1 = null;
							seat6=false;
							seated--;
							p1incar=false;
							passengers["Player1"] = 0;
							Players.p1Triangle=false;
						}
					}
					// Seat 7 for Player1: its stored 7 stays until a release, even if lower seats
					// become free meanwhile.
					if(passengers["Player1"]==7){
						p1.transform.position = slot7.position;
						p1.transform.localScale = slot7.localScale;
						if(MapChooser.player1Dead == true){
							p1.transform.position = exit7.position;
							p1.transform.localScale=new Vector3(1,1,1);
							p1 = null;
							seat7=false;
							seated--;
							p1incar=false;
							passengers["Player1"] = 0;
						}
						else if (Players.p1Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p1.transform.position = exit7.position;
							p1.transform.localScale=new Vector3(1,1,1);
							p1 = null;
							seat7=false;
							seated--;
							p1incar=false;
							passengers["Player1"] = 0;
							Players.p1Triangle=false;
						}
					}
					// Seat 8 is the last case for Player1; a Player1 left at 0 matches none of
					// these tests.
					if(passengers["Player1"]==8){
						p1.transform.position = slot8.position;
						p1.transform.localScale = slot8.localScale;
						if(MapChooser.player1Dead == true){
							p1.transform.position = exit8.position;
							p1.transform.localScale=new Vector3(1,1,1);
							p1 = null;
							seat8=false;
							seated--;
							p1incar=false;
							passengers["Player1"] = 0;
						}
						else if (Players.p1Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p1.transform.position = exit8.position;
							p1.transform.localScale=new Vector3(1,1,1);
							p1 = null;
							seat8=false;
							seated--;
							p1incar=false;
							passengers["Player1"] = 0;
							Players.p1Triangle=false;
						}
					}
				}
			}
			// Player3 is processed after Player1 here. With Player2 driving and Player1 in seat 2,
			// Player3's search claims seat 3.
			if (p3incar == true) {
				// Player3 is looked up by path when the reference is missing, and seated on a
				// later frame.
				if (!p3) p3 = GameObject.Find ("/Players/Player3/");
				else {
					// The search reads the flags exactly as Player1's branch left them this frame,
					// so a seat Player1 has just vacated is available to Player3 straight away.
					if(passengers["Player3"]==0){
						if(seat2==false){
							passengers["Player3"] = 2;
							seat2=true;
						}else if(seat3==false){
							passengers["Player3"] = 3;
							seat3=true;
						}else if(seat4==false){
							passengers["Player3"] = 4;
							seat4=true;
						}else if(seat5==false){
							passengers["Player3"] = 5;
							seat5=true;
						}else if(seat6==false){
							passengers["Player3"] = 6;
							seat6=true;
						}else if(seat7==false){
							passengers["Player3"] = 7;
							seat7=true;
						}else if(seat8==false){
							passengers["Player3"] = 8;
							seat8=true;
						}
					}
					// Player3 reaches seat 2 here only when Player1 was not holding it as Player3
					// searched.
					if(passengers["Player3"]==2){
						p3.transform.position = slot2.position;
						p3.transform.localScale = slot2.localScale;
						if(MapChooser.player3Dead == true){
							p3.transform.position = exit2.position;
							p3.transform.localScale=new Vector3(1,1,1);
							p3 = null;
							seat2=false;
							p3incar=false;
							passengers["Player3"] = 0;
						}
						else if (Players.p3Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p3.transform.position = exit2.position;
							p3.transform.localScale=new Vector3(1,1,1);
							p3 = null;
							seat2=false;
							p3incar=false;
							passengers["Player3"] = 0;
							Players.p3Triangle=false;
						}
					}
					// Seat 3 for Player3 uses slot3 and exit3; its death check comes before the
					// Triangle test.
					if(passengers["Player3"]==3){
						p3.transform.position = slot3.position;
						p3.transform.localScale = slot3.localScale;
						if(MapChooser.player3Dead == true){
							p3.transform.position = exit3.position;
							p3.transform.localScale=new Vector3(1,1,1);
							p3 = null;
							seat3=false;
							seated--;
							p3incar=false;
							passengers["Player3"] = 0;
						}
						else if (Players.p3Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p3.transform.position = exit3.position;
							p3.transform.localScale=new Vector3(1,1,1);
							p3 = null;
							seat3=false;
							seated--;
							p3incar=false;
							passengers["Player3"] = 0;
							Players.p3Triangle=false;
						}
					}
					// Seat 4 for Player3 while Player2 drives.
					if(passengers["Player3"]==4){
						p3.transform.position = slot4.position;
						p3.transform.localScale = slot4.localScale;
						if(MapChooser.player3Dead == true){
							p3.transform.position = exit4.position;
							p3.transform.localScale=new Vector3(1,1,1);
							p3 = null;
							seat4=false;
							seated--;
							p3incar=false;
							passengers["Player3"] = 0;
						}
						else if (Players.p3Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p3.transform.position = exit4.position;
							p3.transform.localScale=new Vector3(1,1,1);
							p3 = null;
							seat4=false;
							seated--;
							p3incar=false;
							passengers["Player3"] = 0;
							Players.p3Triangle=false;
						}
					}
					// Seat 5 for Player3: the search gave it this seat after seats 2 to 4 were all
					// flagged.
					if(passengers["Player3"]==5){
						p3.transform.position = slot5.position;
						p3.transform.localScale = slot5.localScale;
						if(MapChooser.player3Dead == true){
							p3.transform.position = exit5.position;
							p3.transform.localScale=new Vector3(1,1,1);
							p3 = null;
							seat5=false;
							seated--;
							p3incar=false;
							passengers["Player3"] = 0;
						}
						else if (Players.p3Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p3.transform.position = exit5.position;
							p3.transform.localScale=new Vector3(1,1,1);
							p3 = null;
							seat5=false;
							seated--;
							p3incar=false;
							passengers["Player3"] = 0;
							Players.p3Triangle=false;
						}
					}
					// Seat 6 for Player3 uses slot6 and exit6.
					if(passengers["Player3"]==6){
						p3.transform.position = slot6.position;
						p3.transform.localScale = slot6.localScale;
						if(MapChooser.player3Dead == true){
							p3.transform.position = exit6.position;
							p3.transform.localScale=new Vector3(1,1,1);
							p3 = null;
							seat6=false;
							seated--;
							p3incar=false;
							passengers["Player3"] = 0;
						}
						else if (Players.p3Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p3.transform.position = exit6.position;
							p3.transform.localScale=new Vector3(1,1,1);
							p3 = null;
							seat6=false;
							seated--;
							p3incar=false;
							passengers["Player3"] = 0;
							Players.p3Triangle=false;
						}
					}
					// Seat 7 for Player3; a release frees seat7 for Player4 and the NPCs further
					// down.
					if(passengers["Player3"]==7){
						p3.transform.position = slot7.position;
						p3.transform.localScale = slot7.localScale;
						if(MapChooser.player3Dead == true){
							p3.transform.position = exit7.position;
							p3.transform.localScale=new Vector3(1,1,1);
							p3 = null;
							seat7=false;
							seated--;
							p3incar=false;
							passengers["Player3"] = 0;
						}
						else if (Players.p3Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p3.transform.position = exit7.position;
							p3.transform.localScale=new Vector3(1,1,1);
							p3 = null;
							seat7=false;
							seated--;
							p3incar=false;
							passengers["Player3"] = 0;
							Players.p3Triangle=false;
						}
					}
					// Seat 8 for Player3 is its last case in this block.
					if(passengers["Player3"]==8){
						p3.transform.position = slot8.position;
						p3.transform.localScale = slot8.localScale;
						if(MapChooser.player3Dead == true){
							p3.transform.position = exit8.position;
							p3.transform.localScale=new Vector3(1,1,1);
							p3 = null;
							seat8=false;
							seated--;
							p3incar=false;
							passengers["Player3"] = 0;
						}
						else if (Players.p3Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p3.transform.position = exit8.position;
							p3.transform.localScale=new Vector3(1,1,1);
							p3 = null;
							seat8=false;
							seated--;
							p3incar=false;
							passengers["Player3"] = 0;
							Players.p3Triangle=false;
						}
					}
				}
			}
			// Player4 is the last player in this block. With three other players aboard and seats
			// filled in order, it takes seat 4, and the first NPC to search then finds seat 5 as
			// the lowest free seat.
			if (p4incar == true) {
				// Player4's reference is rebuilt by path the same way, and seating waits for a
				// later frame.
				if (!p4) p4 = GameObject.Find ("/Players/Player4/");
				else {
					// Player4 searches only when its entry is 0. A seat number kept from earlier
					// frames skips the search entirely and goes straight to its matching slot
					// test.
					if(passengers["Player4"]==0){
						if(seat2==false){
							passengers["Player4"] = 2;
							seat2=true;
						}else if(seat3==false){
							passengers["Player4"] = 3;
							seat3=true;
						}else if(seat4==false){
							passengers["Player4"] = 4;
							seat4=true;
						}else if(seat5==false){
							passengers["Player4"] = 5;
							seat5=true;
						}else if(seat6==false){
							passengers["Player4"] = 6;
							seat6=true;
						}else if(seat7==false){
							passengers["Player4"] = 7;
							seat7=true;
						}else if(seat8==false){
							passengers["Player4"] = 8;
							seat8=true;
						}
					}
					// Player4 reaches seat 2 only when Players 1 and 3 were not holding it as
					// Player4 searched.
					if(passengers["Player4"]==2){
						p4.transform.position = slot2.position;
						p4.transform.localScale = slot2.localScale;
						if(MapChooser.player4Dead == true){
							p4.transform.position = exit2.position;
							p4.transform.localScale=new Vector3(1,1,1);
							p4 = null;
							seat2=false;
							p4incar=false;
							passengers["Player4"] = 0;
						}
						else if (Players.p4Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p4.transform.position = exit2.position;
							p4.transform.localScale=new Vector3(1,1,1);
							p4 = null;
							seat2=false;
							p4incar=false;
							passengers["Player4"] = 0;
							Players.p4Triangle=false;
						}
					}
					// Seat 3 for Player4 uses slot3 and exit3.
					if(passengers["Player4"]==3){
						p4.transform.position = slot3.position;
						p4.transform.localScale = slot3.localScale;
						if(MapChooser.player4Dead == true){
							p4.transform.position = exit3.position;
							p4.transform.localScale=new Vector3(1,1,1);
							p4 = null;
							seat3=false;
							seated--;
							p4incar=false;
							passengers["Player4"] = 0;
						}
						else if (Players.p4Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p4.transform.position = exit3.position;
							p4.transform.localScale=new Vector3(1,1,1);
							p4 = null;
							seat3=false;
							seated--;
							p4incar=false;
							passengers["Player4"] = 0;
							Players.p4Triangle=false;
						}
					}
					// Seat 4 for Player4, its seat when Players 1 and 3 hold seats 2 and 3.
					if(passengers["Player4"]==4){
						p4.transform.position = slot4.position;
						p4.transform.localScale = slot4.localScale;
						if(MapChooser.player4Dead == true){
							p4.transform.position = exit4.position;
							p4.transform.localScale=new Vector3(1,1,1);
							p4 = null;
							seat4=false;
							seated--;
							p4incar=false;
							passengers["Player4"] = 0;
						}
						else if (Players.p4Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p4.transform.position = exit4.position;
							p4.transform.localScale=new Vector3(1,1,1);
							p4 = null;
							seat4=false;
							seated--;
							p4incar=false;
							passengers["Player4"] = 0;
							Players.p4Triangle=false;
						}
					}
					// Seat 5 for Player4 uses slot5 and exit5.
					if(passengers["Player4"]==5){
						p4.transform.position = slot5.position;
						p4.transform.localScale = slot5.localScale;
						if(MapChooser.player4Dead == true){
							p4.transform.position = exit5.position;
							p4.transform.localScale=new Vector3(1,1,1);
							p4 = null;
							seat5=false;
							seated--;
							p4incar=false;
							passengers["Player4"] = 0;
						}
						else if (Players.p4Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p4.transform.position = exit5.position;
							p4.transform.localScale=new Vector3(1,1,1);
							p4 = null;
							seat5=false;
							seated--;
							p4incar=false;
							passengers["Player4"] = 0;
							Players.p4Triangle=false;
						}
					}
					// Seat 6 for Player4; either release here frees seat6 for the NPC searches
					// below.
					if(passengers["Player4"]==6){
						p4.transform.position = slot6.position;
						p4.transform.localScale = slot6.localScale;
						if(MapChooser.player4Dead == true){
							p4.transform.position = exit6.position;
							p4.transform.localScale=new Vector3(1,1,1);
							p4 = null;
							seat6=false;
							seated--;
							p4incar=false;
							passengers["Player4"] = 0;
						}
						else if (Players.p4Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p4.transform.position = exit6.position;
							p4.transform.localScale=new Vector3(1,1,1);
							p4 = null;
							seat6=false;
							seated--;
							p4incar=false;
							passengers["Player4"] = 0;
							Players.p4Triangle=false;
						}
					}
					// Seat 7 for Player4 uses slot7 and exit7.
					if(passengers["Player4"]==7){
						p4.transform.position = slot7.position;
						p4.transform.localScale = slot7.localScale;
						if(MapChooser.player4Dead == true){
							p4.transform.position = exit7.position;
							p4.transform.localScale=new Vector3(1,1,1);
							p4 = null;
							seat7=false;
							seated--;
							p4incar=false;
							passengers["Player4"] = 0;
						}
						else if (Players.p4Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p4.transform.position = exit7.position;
							p4.transform.localScale=new Vector3(1,1,1);
							p4 = null;
							seat7=false;
							seated--;
							p4incar=false;
							passengers["Player4"] = 0;
							Players.p4Triangle=false;
						}
					}
					// Seat 8 is Player4's last case before the NPC branches.
					if(passengers["Player4"]==8){
						p4.transform.position = slot8.position;
						p4.transform.localScale = slot8.localScale;
						if(MapChooser.player4Dead == true){
							p4.transform.position = exit8.position;
							p4.transform.localScale=new Vector3(1,1,1);
							p4 = null;
							seat8=false;
							seated--;
							p4incar=false;
							passengers["Player4"] = 0;
						}
						else if (Players.p4Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p4.transform.position = exit8.position;
							p4.transform.localScale=new Vector3(1,1,1);
							p4 = null;
							seat8=false;
							seated--;
							p4incar=false;
							passengers["Player4"] = 0;
							Players.p4Triangle=false;
						}
					}
				}
			}
			// Npc1 to Npc7 follow here with the same steps as in the Player1-driven block. Which
			// player drives does not change their seat search, their leave conditions or the
			// NPCController2 flag each one clears.
			if (npcincar1 == true && npc1) {
				// Npc1 searches after all player passengers in this block, so it takes the lowest
				// seat none of them holds.
				if(passengers["Npc1"] == 0){
					if(seat2==false){
						passengers["Npc1"] = 2;
						seat2=true;
					}else if(seat3==false){
						passengers["Npc1"] = 3;
						seat3=true;
					}else if(seat4==false){
						passengers["Npc1"] = 4;
						seat4=true;
					}else if(seat5==false){
						passengers["Npc1"] = 5;
						seat5=true;
					}else if(seat6==false){
						passengers["Npc1"] = 6;
						seat6=true;
					}else if(seat7==false){
						passengers["Npc1"] = 7;
						seat7=true;
					}else if(seat8==false){
						passengers["Npc1"] = 8;
						seat8=true;
					}
				}
				// Npc1 on slot2 means no player held seat 2 when Npc1 searched.
				if(passengers["Npc1"]==2){
					npc1.transform.position = slot2.position;
					npc1.transform.localScale = slot2.localScale;
					// Gas is tested with <=, so a tank that has dropped below zero releases NPCs
					// just as an exactly empty one does.
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc1.transform.position = exit2.position;
						npc1.transform.localScale=new Vector3(1,1,1);
						npc1 = null;
						npcincar1=false;
						seat2=false;
						seated--;
						passengers["Npc1"] = 0;
						NPCController2.active1=false;
					}
				}
				// Seat 3 for Npc1; MapManager.targetMap at 0 releases it as well as an empty tank
				// or endgame.
				if(passengers["Npc1"]==3){
					npc1.transform.position = slot3.position;
					npc1.transform.localScale = slot3.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc1.transform.position = exit3.position;
						npc1.transform.localScale=new Vector3(1,1,1);
						npc1 = null;
						npcincar1=false;
						seat3=false;
						seated--;
						passengers["Npc1"] = 0;
						NPCController2.active1=false;
					}
				}
				// Seat 4 for Npc1 uses slot4 and exit4.
				if(passengers["Npc1"]==4){
					npc1.transform.position = slot4.position;
					npc1.transform.localScale = slot4.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc1.transform.position = exit4.position;
						npc1.transform.localScale=new Vector3(1,1,1);
						npc1 = null;
						npcincar1=false;
						seat4=false;
						seated--;
						passengers["Npc1"] = 0;
						NPCController2.active1=false;
					}
				}
				// Seat 5 for Npc1, its seat when Players 1, 3 and 4 hold seats 2 to 4 while
				// Player2 drives.
				if(passengers["Npc1"]==5){
					npc1.transform.position = slot5.position;
					npc1.transform.localScale = slot5.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc1.transform.position = exit5.position;
						npc1.transform.localScale=new Vector3(1,1,1);
						npc1 = null;
						npcincar1=false;
						seat5=false;
						seated--;
						passengers["Npc1"] = 0;
						NPCController2.active1=false;
					}
				}
				if(passengers["Npc1"]==6){
					npc1.transform.position = slot6.position;
					npc1.transform.localScale = slot6.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc1.transform.position = exit6.position;
						npc1.transform.localScale=new Vector3(1,1,1);
						npc1 = null;
						npcincar1=false;
						seat6=false;
						seated--;
						passengers["Npc1"] = 0;
						NPCController2.active1=false;
					}
				}
				if(passengers["Npc1"]==7){
					npc1.transform.position = slot7.position;
					npc1.transform.localScale = slot7.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc1.transform.position = exit7.position;
						npc1.transform.localScale=new Vector3(1,1,1);
						npc1 = null;
						npcincar1=false;
						seat7=false;
						seated--;
						passengers["Npc1"] = 0;
						NPCController2.active1=false;
					}
				}
				// Seat 8 for Npc1 is its last test in this block.
				if(passengers["Npc1"]==8){
					npc1.transform.position = slot8.position;
					npc1.transform.localScale = slot8.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc1.transform.position = exit8.position;
						npc1.transform.localScale=new Vector3(1,1,1);
						npc1 = null;
						npcincar1=false;
						seat8=false;
						seated--;
						passengers["Npc1"] = 0;
						NPCController2.active1=false;
					}
				}
			}
			// Npc2 in the Player2-driven car. Its chain of seat tests reads the value the search
			// left in the same frame, so a newly seated Npc2 is placed at once.
			if (npcincar2 == true && npc2) {
				// Npc2 searches only while its entry is 0, after Npc1 has claimed its seat.
				if(passengers["Npc2"] == 0){
					if(seat2==false){
						passengers["Npc2"] = 2;
						seat2=true;
					}else if(seat3==false){
						passengers["Npc2"] = 3;
						seat3=true;
					}else if(seat4==false){
						passengers["Npc2"] = 4;
						seat4=true;
					}else if(seat5==false){
						passengers["Npc2"] = 5;
						seat5=true;
					}else if(seat6==false){
						passengers["Npc2"] = 6;
						seat6=true;
					}else if(seat7==false){
						passengers["Npc2"] = 7;
						seat7=true;
					}else if(seat8==false){
						passengers["Npc2"] = 8;
						seat8=true;
					}
				}
				// Npc2 keeps its own rotation while riding; only position and scale follow slot2.
				if(passengers["Npc2"]==2){
					npc2.transform.position = slot2.position;
					npc2.transform.localScale = slot2.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc2.transform.position = exit2.position;
						npc2.transform.localScale=new Vector3(1,1,1);
						npc2 = null;
						npcincar2=false;
						seat2=false;
						seated--;
						passengers["Npc2"] = 0;
						NPCController2.active2=false;
					}
				}
				if(passengers["Npc2"]==3){
					npc2.transform.position = slot3.position;
					npc2.transform.localScale = slot3.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc2.transform.position = exit3.position;
						npc2.transform.localScale=new Vector3(1,1,1);
						npc2 = null;
						npcincar2=false;
						seat3=false;
						seated--;
						passengers["Npc2"] = 0;
						NPCController2.active2=false;
					}
				}
				if(passengers["Npc2"]==4){
					npc2.transform.position = slot4.position;
					npc2.transform.localScale = slot4.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc2.transform.position = exit4.position;
						npc2.transform.localScale=new Vector3(1,1,1);
						npc2 = null;
						npcincar2=false;
						seat4=false;
						seated--;
						passengers["Npc2"] = 0;
						NPCController2.active2=false;
					}
				}
				// Seat 5 for Npc2 uses slot5 and exit5; the release clears NPCController2.active2.
				if(passengers["Npc2"]==5){
					npc2.transform.position = slot5.position;
					npc2.transform.localScale = slot5.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc2.transform.position = exit5.position;
						npc2.transform.localScale=new Vector3(1,1,1);
						npc2 = null;
						npcincar2=false;
						seat5=false;
						seated--;
						passengers["Npc2"] = 0;
						NPCController2.active2=false;
					}
				}
				if(passengers["Npc2"]==6){
					npc2.transform.position = slot6.position;
					npc2.transform.localScale = slot6.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc2.transform.position = exit6.position;
						npc2.transform.localScale=new Vector3(1,1,1);
						npc2 = null;
						npcincar2=false;
						seat6=false;
						seated--;
						passengers["Npc2"] = 0;
						NPCController2.active2=false;
					}
				}
				if(passengers["Npc2"]==7){
					npc2.transform.position = slot7.position;
					npc2.transform.localScale = slot7.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc2.transform.position = exit7.position;
						npc2.transform.localScale=new Vector3(1,1,1);
						npc2 = null;
						npcincar2=false;
						seat7=false;
						seated--;
						passengers["Npc2"] = 0;
						NPCController2.active2=false;
					}
				}
				// Seat 8 for Npc2, the last of its eight cases.
				if(passengers["Npc2"]==8){
					npc2.transform.position = slot8.position;
					npc2.transform.localScale = slot8.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc2.transform.position = exit8.position;
						npc2.transform.localScale=new Vector3(1,1,1);
						npc2 = null;
						npcincar2=false;
						seat8=false;
						seated--;
						passengers["Npc2"] = 0;
						NPCController2.active2=false;
					}
				}
			}
			// Npc3: with only the driver, Npc1 and Npc2 aboard, it reaches seat 4.
			if (npcincar3 == true && npc3) {
				if(passengers["Npc3"] == 0){
					if(seat2==false){
						passengers["Npc3"] = 2;
						seat2=true;
					}else if(seat3==false){
						passengers["Npc3"] = 3;
						seat3=true;
					}else if(seat4==false){
						passengers["Npc3"] = 4;
						seat4=true;
					}else if(seat5==false){
						passengers["Npc3"] = 5;
						seat5=true;
					}else if(seat6==false){
						passengers["Npc3"] = 6;
						seat6=true;
					}else if(seat7==false){
						passengers["Npc3"] = 7;
						seat7=true;
					}else if(seat8==false){
						passengers["Npc3"] = 8;
						seat8=true;
					}
				}
				// Npc3 on slot2 only when seat 2 was free as it searched.
				if(passengers["Npc3"]==2){
					npc3.transform.position = slot2.position;
					npc3.transform.localScale = slot2.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc3.transform.position = exit2.position;
						npc3.transform.localScale=new Vector3(1,1,1);
						npc3 = null;
						npcincar3=false;
						seat2=false;
						seated--;
						passengers["Npc3"] = 0;
						NPCController2.active3=false;
					}
				}
				if(passengers["Npc3"]==3){
					npc3.transform.position = slot3.position;
					npc3.transform.localScale = slot3.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc3.transform.position = exit3.position;
						npc3.transform.localScale=new Vector3(1,1,1);
						npc3 = null;
						npcincar3=false;
						seat3=false;
						seated--;
						passengers["Npc3"] = 0;
						NPCController2.active3=false;
					}
				}
				// Seat 4 for Npc3 while Player2 drives, its seat in the trace above.
				if(passengers["Npc3"]==4){
					npc3.transform.position = slot4.position;
					npc3.transform.localScale = slot4.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc3.transform.position = exit4.position;
						npc3.transform.localScale=new Vector3(1,1,1);
						npc3 = null;
						npcincar3=false;
						seat4=false;
						seated--;
						passengers["Npc3"] = 0;
						NPCController2.active3=false;
					}
				}
				if(passengers["Npc3"]==5){
					npc3.transform.position = slot5.position;
					npc3.transform.localScale = slot5.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc3.transform.position = exit5.position;
						npc3.transform.localScale=new Vector3(1,1,1);
						npc3 = null;
						npcincar3=false;
						seat5=false;
						seated--;
						passengers["Npc3"] = 0;
						NPCController2.active3=false;
					}
				}
				if(passengers["Npc3"]==6){
					npc3.transform.position = slot6.position;
					npc3.transform.localScale = slot6.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc3.transform.position = exit6.position;
						npc3.transform.localScale=new Vector3(1,1,1);
						npc3 = null;
						npcincar3=false;
						seat6=false;
						seated--;
						passengers["Npc3"] = 0;
						NPCController2.active3=false;
					}
				}
				if(passengers["Npc3"]==7){
					npc3.transform.position = slot7.position;
					npc3.transform.localScale = slot7.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc3.transform.position = exit7.position;
						npc3.transform.localScale=new Vector3(1,1,1);
						npc3 = null;
						npcincar3=false;
						seat7=false;
						seated--;
						passengers["Npc3"] = 0;
						NPCController2.active3=false;
					}
				}
				// Seat 8 for Npc3 uses slot8 and exit8.
				if(passengers["Npc3"]==8){
					npc3.transform.position = slot8.position;
					npc3.transform.localScale = slot8.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc3.transform.position = exit8.position;
						npc3.transform.localScale=new Vector3(1,1,1);
						npc3 = null;
						npcincar3=false;
						seat8=false;
						seated--;
						passengers["Npc3"] = 0;
						NPCController2.active3=false;
					}
				}
			}
			// Npc4's search skips any seat a player still holds, because the player branches have
			// already set their flags earlier in this pass.
			if (npcincar4 == true && npc4) {
				if(passengers["Npc4"] == 0){
					if(seat2==false){
						passengers["Npc4"] = 2;
						seat2=true;
					}else if(seat3==false){
						passengers["Npc4"] = 3;
						seat3=true;
					}else if(seat4==false){
						passengers["Npc4"] = 4;
						seat4=true;
					}else if(seat5==false){
						passengers["Npc4"] = 5;
						seat5=true;
					}else if(seat6==false){
						passengers["Npc4"] = 6;
						seat6=true;
					}else if(seat7==false){
						passengers["Npc4"] = 7;
						seat7=true;
					}else if(seat8==false){
						passengers["Npc4"] = 8;
						seat8=true;
					}
				}
				// Npc4 on slot2 each frame while it holds seat 2.
				if(passengers["Npc4"]==2){
					npc4.transform.position = slot2.position;
					npc4.transform.localScale = slot2.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc4.transform.position = exit2.position;
						npc4.transform.localScale=new Vector3(1,1,1);
						npc4 = null;
						npcincar4=false;
						seat2=false;
						seated--;
						passengers["Npc4"] = 0;
						NPCController2.active4=false;
					}
				}
				if(passengers["Npc4"]==3){
					npc4.transform.position = slot3.position;
					npc4.transform.localScale = slot3.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc4.transform.position = exit3.position;
						npc4.transform.localScale=new Vector3(1,1,1);
						npc4 = null;
						npcincar4=false;
						seat3=false;
						seated--;
						passengers["Npc4"] = 0;
						NPCController2.active4=false;
					}
				}
				if(passengers["Npc4"]==4){
					npc4.transform.position = slot4.position;
					npc4.transform.localScale = slot4.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc4.transform.position = exit4.position;
						npc4.transform.localScale=new Vector3(1,1,1);
						npc4 = null;
						npcincar4=false;
						seat4=false;
						seated--;
						passengers["Npc4"] = 0;
						NPCController2.active4=false;
					}
				}
				// Seat 5 for Npc4; its release clears NPCController2.active4.
				if(passengers["Npc4"]==5){
					npc4.transform.position = slot5.position;
					npc4.transform.localScale = slot5.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc4.transform.position = exit5.position;
						npc4.transform.localScale=new Vector3(1,1,1);
						npc4 = null;
						npcincar4=false;
						seat5=false;
						seated--;
						passengers["Npc4"] = 0;
						NPCController2.active4=false;
					}
				}
				if(passengers["Npc4"]==6){
					npc4.transform.position = slot6.position;
					npc4.transform.localScale = slot6.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc4.transform.position = exit6.position;
						npc4.transform.localScale=new Vector3(1,1,1);
						npc4 = null;
						npcincar4=false;
						seat6=false;
						seated--;
						passengers["Npc4"] = 0;
						NPCController2.active4=false;
					}
				}
				if(passengers["Npc4"]==7){
					npc4.transform.position = slot7.position;
					npc4.transform.localScale = slot7.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc4.transform.position = exit7.position;
						npc4.transform.localScale=new Vector3(1,1,1);
						npc4 = null;
						npcincar4=false;
						seat7=false;
						seated--;
						passengers["Npc4"] = 0;
						NPCController2.active4=false;
					}
				}
				// Seat 8 for Npc4 is its last test.
				if(passengers["Npc4"]==8){
					npc4.transform.position = slot8.position;
					npc4.transform.localScale = slot8.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc4.transform.position = exit8.position;
						npc4.transform.localScale=new Vector3(1,1,1);
						npc4 = null;
						npcincar4=false;
						seat8=false;
						seated--;
						passengers["Npc4"] = 0;
						NPCController2.active4=false;
					}
				}
			}
			// Npc5: once seated, the NPC is moved onto the slot its stored number names on every
			// frame of the ride.
			if (npcincar5 == true && npc5) {
				// Npc5's search runs after every player and Npc1 to Npc4, seeing every seat they
				// claimed this pass as taken.
				if(passengers["Npc5"] == 0){
					if(seat2==false){
						passengers["Npc5"] = 2;
						seat2=true;
					}else if(seat3==false){
						passengers["Npc5"] = 3;
						seat3=true;
					}else if(seat4==false){
						passengers["Npc5"] = 4;
						seat4=true;
					}else if(seat5==false){
						passengers["Npc5"] = 5;
						seat5=true;
					}else if(seat6==false){
						passengers["Npc5"] = 6;
						seat6=true;
					}else if(seat7==false){
						passengers["Npc5"] = 7;
						seat7=true;
					}else if(seat8==false){
						passengers["Npc5"] = 8;
						seat8=true;
					}
				}
				// Npc5 is moved onto slot2 each frame it holds seat 2.
				if(passengers["Npc5"]==2){
					npc5.transform.position = slot2.position;
					npc5.transform.localScale = slot2.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc5.transform.position = exit2.position;
						npc5.transform.localScale=new Vector3(1,1,1);
						npc5 = null;
						npcincar5=false;
						seat2=false;
						seated--;
						passengers["Npc5"] = 0;
						NPCController2.active5=false;
					}
				}
				if(passengers["Npc5"]==3){
					npc5.transform.position = slot3.position;
					npc5.transform.localScale = slot3.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc5.transform.position = exit3.position;
						npc5.transform.localScale=new Vector3(1,1,1);
						npc5 = null;
						npcincar5=false;
						seat3=false;
						seated--;
						passengers["Npc5"] = 0;
						NPCController2.active5=false;
					}
				}
				if(passengers["Npc5"]==4){
					npc5.transform.position = slot4.position;
					npc5.transform.localScale = slot4.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc5.transform.position = exit4.position;
						npc5.transform.localScale=new Vector3(1,1,1);
						npc5 = null;
						npcincar5=false;
						seat4=false;
						seated--;
						passengers["Npc5"] = 0;
						NPCController2.active5=false;
					}
				}
				// Seat 5 for Npc5 uses slot5 and exit5.
				if(passengers["Npc5"]==5){
					npc5.transform.position = slot5.position;
					npc5.transform.localScale = slot5.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc5.transform.position = exit5.position;
						npc5.transform.localScale=new Vector3(1,1,1);
						npc5 = null;
						npcincar5=false;
						seat5=false;
						seated--;
						passengers["Npc5"] = 0;
						NPCController2.active5=false;
					}
				}
				if(passengers["Npc5"]==6){
					npc5.transform.position = slot6.position;
					npc5.transform.localScale = slot6.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc5.transform.position = exit6.position;
						npc5.transform.localScale=new Vector3(1,1,1);
						npc5 = null;
						npcincar5=false;
						seat6=false;
						seated--;
						passengers["Npc5"] = 0;
						NPCController2.active5=false;
					}
				}
				if(passengers["Npc5"]==7){
					npc5.transform.position = slot7.position;
					npc5.transform.localScale = slot7.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc5.transform.position = exit7.position;
						npc5.transform.localScale=new Vector3(1,1,1);
						npc5 = null;
						npcincar5=false;
						seat7=false;
						seated--;
						passengers["Npc5"] = 0;
						NPCController2.active5=false;
					}
				}
				// Seat 8 for Npc5, reached only when seats 2 to 7 were flagged as it searched.
				if(passengers["Npc5"]==8){
					npc5.transform.position = slot8.position;
					npc5.transform.localScale = slot8.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc5.transform.position = exit8.position;
						npc5.transform.localScale=new Vector3(1,1,1);
						npc5 = null;
						npcincar5=false;
						seat8=false;
						seated--;
						passengers["Npc5"] = 0;
						NPCController2.active5=false;
					}
				}
			}
			// Seat flags are shared by everyone. Each search claims only a seat whose flag is
			// false and marks it at once, so the searches that follow in the same pass skip that
			// seat.
			if (npcincar6 == true && npc6) {
				if(passengers["Npc6"] == 0){
					if(seat2==false){
						passengers["Npc6"] = 2;
						seat2=true;
					}else if(seat3==false){
						passengers["Npc6"] = 3;
						seat3=true;
					}else if(seat4==false){
						passengers["Npc6"] = 4;
						seat4=true;
					}else if(seat5==false){
						passengers["Npc6"] = 5;
						seat5=true;
					}else if(seat6==false){
						passengers["Npc6"] = 6;
						seat6=true;
					}else if(seat7==false){
						passengers["Npc6"] = 7;
						seat7=true;
					}else if(seat8==false){
						passengers["Npc6"] = 8;
						seat8=true;
					}
				}
				// Npc6 on slot2 each frame while it holds seat 2.
				if(passengers["Npc6"]==2){
					npc6.transform.position = slot2.position;
					npc6.transform.localScale = slot2.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc6.transform.position = exit2.position;
						npc6.transform.localScale=new Vector3(1,1,1);
						npc6 = null;
						npcincar6=false;
						seat2=false;
						seated--;
						passengers["Npc6"] = 0;
						NPCController2.active6=false;
					}
				}
				if(passengers["Npc6"]==3){
					npc6.transform.position = slot3.position;
					npc6.transform.localScale = slot3.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc6.transform.position = exit3.position;
						npc6.transform.localScale=new Vector3(1,1,1);
						npc6 = null;
						npcincar6=false;
						seat3=false;
						seated--;
						passengers["Npc6"] = 0;
						NPCController2.active6=false;
					}
				}
				if(passengers["Npc6"]==4){
					npc6.transform.position = slot4.position;
					npc6.transform.localScale = slot4.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc6.transform.position = exit4.position;
						npc6.transform.localScale=new Vector3(1,1,1);
						npc6 = null;
						npcincar6=false;
						seat4=false;
						seated--;
						passengers["Npc6"] = 0;
						NPCController2.active6=false;
					}
				}
				if(passengers["Npc6"]==5){
					npc6.transform.position = slot5.position;
					npc6.transform.localScale = slot5.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc6.transform.position = exit5.position;
						npc6.transform.localScale=new Vector3(1,1,1);
						npc6 = null;
						npcincar6=false;
						seat5=false;
						seated--;
						passengers["Npc6"] = 0;
						NPCController2.active6=false;
					}
				}
				// Seat 6 for Npc6; a release clears NPCController2.active6.
				if(passengers["Npc6"]==6){
					npc6.transform.position = slot6.position;
					npc6.transform.localScale = slot6.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc6.transform.position = exit6.position;
						npc6.transform.localScale=new Vector3(1,1,1);
						npc6 = null;
						npcincar6=false;
						seat6=false;
						seated--;
						passengers["Npc6"] = 0;
						NPCController2.active6=false;
					}
				}
				if(passengers["Npc6"]==7){
					npc6.transform.position = slot7.position;
					npc6.transform.localScale = slot7.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc6.transform.position = exit7.position;
						npc6.transform.localScale=new Vector3(1,1,1);
						npc6 = null;
						npcincar6=false;
						seat7=false;
						seated--;
						passengers["Npc6"] = 0;
						NPCController2.active6=false;
					}
				}
				// Seat 8 for Npc6 is its last case.
				if(passengers["Npc6"]==8){
					npc6.transform.position = slot8.position;
					npc6.transform.localScale = slot8.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc6.transform.position = exit8.position;
						npc6.transform.localScale=new Vector3(1,1,1);
						npc6 = null;
						npcincar6=false;
						seat8=false;
						seated--;
						passengers["Npc6"] = 0;
						NPCController2.active6=false;
					}
				}
			}
			// Npc7 is last in the Player2-driven pass, and no branch after it can use a seat it
			// frees this frame.
			if (npcincar7 == true && npc7) {
				if(passengers["Npc7"] == 0){
					if(seat2==false){
						passengers["Npc7"] = 2;
						seat2=true;
					}else if(seat3==false){
						passengers["Npc7"] = 3;
						seat3=true;
					}else if(seat4==false){
						passengers["Npc7"] = 4;
						seat4=true;
					}else if(seat5==false){
						passengers["Npc7"] = 5;
						seat5=true;
					}else if(seat6==false){
						passengers["Npc7"] = 6;
						seat6=true;
					}else if(seat7==false){
						passengers["Npc7"] = 7;
						seat7=true;
					}else if(seat8==false){
						passengers["Npc7"] = 8;
						seat8=true;
					}
				}
				// Npc7 on slot2 each frame while it holds seat 2.
				if(passengers["Npc7"]==2){
					npc7.transform.position = slot2.position;
					npc7.transform.localScale = slot2.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc7.transform.position = exit2.position;
						npc7.transform.localScale=new Vector3(1,1,1);
						npc7 = null;
						npcincar7=false;
						seat2=false;
						seated--;
						passengers["Npc7"] = 0;
						NPCController2.active7=false;
					}
				}
				if(passengers["Npc7"]==3){
					npc7.transform.position = slot3.position;
					npc7.transform.localScale = slot3.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc7.transform.position = exit3.position;
						npc7.transform.localScale=new Vector3(1,1,1);
						npc7 = null;
						npcincar7=false;
						seat3=false;
						seated--;
						passengers["Npc7"] = 0;
						NPCController2.active7=false;
					}
				}
				if(passengers["Npc7"]==4){
					npc7.transform.position = slot4.position;
					npc7.transform.localScale = slot4.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc7.transform.position = exit4.position;
						npc7.transform.localScale=new Vector3(1,1,1);
						npc7 = null;
						npcincar7=false;
						seat4=false;
						seated--;
						passengers["Npc7"] = 0;
						NPCController2.active7=false;
					}
				}
				if(passengers["Npc7"]==5){
					npc7.transform.position = slot5.position;
					npc7.transform.localScale = slot5.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc7.transform.position = exit5.position;
						npc7.transform.localScale=new Vector3(1,1,1);
						npc7 = null;
						npcincar7=false;
						seat5=false;
						seated--;
						passengers["Npc7"] = 0;
						NPCController2.active7=false;
					}
				}
				// Seat 6 for Npc7 uses slot6 and exit6.
				if(passengers["Npc7"]==6){
					npc7.transform.position = slot6.position;
					npc7.transform.localScale = slot6.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc7.transform.position = exit6.position;
						npc7.transform.localScale=new Vector3(1,1,1);
						npc7 = null;
						npcincar7=false;
						seat6=false;
						seated--;
						passengers["Npc7"] = 0;
						NPCController2.active7=false;
					}
				}
				if(passengers["Npc7"]==7){
					npc7.transform.position = slot7.position;
					npc7.transform.localScale = slot7.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc7.transform.position = exit7.position;
						npc7.transform.localScale=new Vector3(1,1,1);
						npc7 = null;
						npcincar7=false;
						seat7=false;
						seated--;
						passengers["Npc7"] = 0;
						NPCController2.active7=false;
					}
				}
				// Seat 8 for Npc7, the last seat test of the Player2-driven block.
				if(passengers["Npc7"]==8){
					npc7.transform.position = slot8.position;
					npc7.transform.localScale = slot8.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc7.transform.position = exit8.position;
						npc7.transform.localScale=new Vector3(1,1,1);
						npc7 = null;
						npcincar7=false;
						seat8=false;
						seated--;
						passengers["Npc7"] = 0;
						NPCController2.active7=false;
					}
				}
			}
		}

		// Player3 is at the wheel. The passenger order in this block is Player1, Player2, Player4,
		// then the NPCs, so Player1 is the first to claim a free seat.
		if (driver == 3) {
			// A dead Player3 is taken off the wheel before seating, as in the other driver blocks,
			// and menu is cleared together with driver.
			if(MapChooser.player3Dead == true){
				p3=null;
				p3incar=false;
				driver=0;
				// menu is cleared only on this dead-driver path, as in the other driver blocks.
				menu=false;
				passengers["Player3"] = 0;
				seat1=false;
			}else{
				// The else keeps p3incar true on every frame that Player3 is alive at the wheel.
				p3incar=true;
			}
			// For a dead Player3 the flag is false by now, so the driver's seating below is
			// skipped this frame.
			if (p3incar == true) {
				// Player3 is found by its path when its reference is missing; its seating waits
				// for the next frame.
				if (!p3) p3 = GameObject.Find ("/Players/Player3/");
				else {
					// Seat 1 goes to Player3 on the first frame this runs after boarding, and
					// seated counts that one boarding.
					if(passengers["Player3"]==0){
						// Player3 gets seat number 1, which the evacuation block would also map to
						// exit1.
						passengers["Player3"] = 1;
						seat1=true;
						seated++;
					}
					// The stored 1 keeps this test true for the whole drive, so Player3 is placed
					// on slot1 each frame.
					if(passengers["Player3"]==1){
						p3.transform.position = slot1.position;
						p3.transform.localScale = slot1.localScale;
						// Only the driver's rotation follows the car, which keeps Player3 turned
						// with it.
						p3.transform.rotation = transform.rotation;
						// A death sends the driver to exit1 and sets driver to 0. The passengers
						// are then emptied by the next frame's evacuation block.
						if(MapChooser.player3Dead == true){
							// A death in seat 1 puts Player3 on exit1 at unit scale and drops its
							// reference.
							p3.transform.position = exit1.position;
							p3.transform.localScale=new Vector3(1,1,1);
							p3 = null;
							p3incar=false;
							driver=0;
							passengers["Player3"] = 0;
							seat1=false;
							seated--;
						}
						// Any of the three leave conditions ends the drive at exit1 and clears
						// Triangle, L1 and L2 for Player3. Driver at 0 then empties the rest of
						// the car on the next frame.
						else if (Players.p3Triangle == true || gas <= 0 || Monolith.endgame == true) {
							// Triangle, an empty tank or endgame ends Player3's drive, each
							// placing it on exit1.
							p3.transform.position = exit1.position;
							p3.transform.localScale=new Vector3(1,1,1);
							p3 = null;
							p3incar=false;
							// driver is 0 for later frames; the passenger branches below still run
							// in this pass because this block was already entered.
							driver=0;
							passengers["Player3"] = 0;
							seat1=false;
							seated--;
							Players.p3L1=false;
							Players.p3L2=false;
							Players.p3Triangle=false;
						}	
					}
				}
			}
			// Player1 is the first passenger searched in this block, so with Player3 driving and
			// seats free, Player1 takes seat 2.
			if (p1incar == true) {
				// Player1 is looked up by path when missing, and nothing is printed or seated
				// until it is found.
				if (!p1) p1 = GameObject.Find ("/Players/Player1/");
				else {
					// Prints Player1's stored seat number to the Unity console on every frame that
					// Player1 is flagged in the car and found. It prints 0 before the search below
					// and 2 to 8 once Player1 is seated.
					print(passengers["Player1"]);
					// The search runs on the frames where the printed value was 0.
					if(passengers["Player1"]==0){
						// The search runs only while the entry is 0, which is also the value the
						// print above shows on those frames.
						if(seat2==false){
							passengers["Player1"] = 2;
							seat2=true;
						}else if(seat3==false){
							passengers["Player1"] = 3;
							seat3=true;
						}else if(seat4==false){
							passengers["Player1"] = 4;
							seat4=true;
						}else if(seat5==false){
							passengers["Player1"] = 5;
							seat5=true;
						}else if(seat6==false){
							passengers["Player1"] = 6;
							seat6=true;
						}else if(seat7==false){
							passengers["Player1"] = 7;
							seat7=true;
						}else if(seat8==false){
							passengers["Player1"] = 8;
							seat8=true;
						}
					}
					// Seat 2 for Player1 while Player3 drives. A death or a leave condition both
					// free seat2 and lower seated.
					if(passengers["Player1"]==2){
						// Player1 is snapped to slot2 and takes its scale each frame it holds seat
						// 2.
						p1.transform.position = slot2.position;
						p1.transform.localScale = slot2.localScale;
						// A dead Player1 in seat 2 is placed on exit2 before the Triangle test, so
						// its Triangle flag is left as it is.
						if(MapChooser.player1Dead == true){
							p1.transform.position = exit2.position;
							p1.transform.localScale=new Vector3(1,1,1);
							p1 = null;
							seat2=false;
							seated--;
							p1incar=false;
							passengers["Player1"] = 0;
						}
						else if (Players.p1Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p1.transform.position = exit2.position;
							p1.transform.localScale=new Vector3(1,1,1);
							p1 = null;
							seat2=false;
							seated--;
							p1incar=false;
							passengers["Player1"] = 0;
							Players.p1Triangle=false;
						}
					}
					// Once Player1 holds seat 3, the print above shows 3 on every frame of the
					// ride.
					if(passengers["Player1"]==3){
						p1.transform.position = slot3.position;
						if(MapChooser.player1Dead == true){
							p1.transform.position = exit3.position;
							p1.transform.localScale=new Vector3(1,1,1);
							p1 = null;
							seat3=false;
							seated--;
							p1incar=false;
							passengers["Player1"] = 0;
						}
						else if (Players.p1Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p1.transform.position = exit3.position;
							p1.transform.localScale=new Vector3(1,1,1);
							p1 = null;
							seat3=false;
							seated--;
							p1incar=false;
							passengers["Player1"] = 0;
							Players.p1Triangle=false;
						}
					}
					// Seat 4 for Player1 while Player3 drives: seats 2 and 3 were flagged when
					// Player1 searched, which can happen when riders from earlier frames still
					// hold them.
					if(passengers["Player1"]==4){
						p1.transform.position = slot4.position;
						if(MapChooser.player1Dead == true){
							p1.transform.position = exit4.position;
							p1.transform.localScale=new Vector3(1,1,1);
							p1 = null;
							seat4=false;
							seated--;
							p1incar=false;
							passengers["Player1"] = 0;
						}
						else if (Players.p1Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p1.transform.position = exit4.position;
							p1.transform.localScale=new Vector3(1,1,1);
							p1 = null;
							seat4=false;
							seated--;
							p1incar=false;
							passengers["Player1"] = 0;
							Players.p1Triangle=false;
						}
					}
					if(passengers["Player1"]==5){
						p1.transform.position = slot5.position;
						if(MapChooser.player1Dead == true){
							p1.transform.position = exit5.position;
							p1.transform.localScale=new Vector3(1,1,1);
							p1 = null;
							seat5=false;
							seated--;
							p1incar=false;
							passengers["Player1"] = 0;
						}
						else if (Players.p1Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p1.transform.position = exit5.position;
							p1.transform.localScale=new Vector3(1,1,1);
							p1 = null;
							seat5=false;
							seated--;
							p1incar=false;
							passengers["Player1"] = 0;
							Players.p1Triangle=false;
						}
					}
					if(passengers["Player1"]==6){
						p1.transform.position = slot6.position;
						if(MapChooser.player1Dead == true){
							p1.transform.position = exit6.position;
							p1.transform.localScale=new Vector3(1,1,1);
							p1 = null;
							seat6=false;
							seated--;
							p1incar=false;
							passengers["Player1"] = 0;
						}
						else if (Players.p1Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p1.transform.position = exit6.position;
							p1.transform.localScale=new Vector3(1,1,1);
							p1 = null;
							seat6=false;
							seated--;
							p1incar=false;
							passengers["Player1"] = 0;
							Players.p1Triangle=false;
						}
					}
					if(passengers["Player1"]==7){
						p1.transform.position = slot7.position;
						if(MapChooser.player1Dead == true){
							p1.transform.position = exit7.position;
							p1.transform.localScale=new Vector3(1,1,1);
							p1 = null;
							seat7=false;
							seated--;
							p1incar=false;
							passengers["Player1"] = 0;
						}
						else if (Players.p1Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p1.transform.position = exit7.position;
							p1.transform.localScale=new Vector3(1,1,1);
							p1 = null;
							seat7=false;
							seated--;
							p1incar=false;
							passengers["Player1"] = 0;
							Players.p1Triangle=false;
						}
					}
					// Seat 8 is Player1's last case; a Player1 left at 0 by a full car matches
					// none of these tests, and the print keeps showing 0.
					if(passengers["Player1"]==8){
						p1.transform.position = slot8.position;
						if(MapChooser.player1Dead == true){
							p1.transform.position = exit8.position;
							p1.transform.localScale=new Vector3(1,1,1);
							p1 = null;
							seat8=false;
							seated--;
							p1incar=false;
							passengers["Player1"] = 0;
						}
						else if (Players.p1Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p1.transform.position = exit8.position;
							p1.transform.localScale=new Vector3(1,1,1);
							p1 = null;
							seat8=false;
							seated--;
							p1incar=false;
							passengers["Player1"] = 0;
							Players.p1Triangle=false;
						}
					}
				}
			}
			// Player2 searches after Player1 here. With Player1 in seat 2, Player2 claims seat 3.
			if (p2incar == true) {
				// Player2 is found by its path when the reference is missing.
				if (!p2) p2 = GameObject.Find ("/Players/Player2/");
				else {
					// Player2's search comes after Player1's, so it sees any seat Player1 claimed
					// or gave up in this pass.
					if(passengers["Player2"]==0){
						if(seat2==false){
							passengers["Player2"] = 2;
							seat2=true;
						}else if(seat3==false){
							passengers["Player2"] = 3;
							seat3=true;
						}else if(seat4==false){
							passengers["Player2"] = 4;
							seat4=true;
						}else if(seat5==false){
							passengers["Player2"] = 5;
							seat5=true;
						}else if(seat6==false){
							passengers["Player2"] = 6;
							seat6=true;
						}else if(seat7==false){
							passengers["Player2"] = 7;
							seat7=true;
						}else if(seat8==false){
							passengers["Player2"] = 8;
							seat8=true;
						}
					}
					// Seat 2 for Player2 is reached only when Player1 was not holding it as
					// Player2 searched.
					if(passengers["Player2"]==2){
						p2.transform.position = slot2.position;
						p2.transform.localScale = slot2.localScale;
						if(MapChooser.player2Dead == true){
							p2.transform.position = exit2.position;
							p2.transform.localScale=new Vector3(1,1,1);
							p2 = null;
							seat2=false;
							seated--;
							p2incar=false;
							passengers["Player2"] = 0;
						}
						else if (Players.p2Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p2.transform.position = exit2.position;
							p2.transform.localScale=new Vector3(1,1,1);
							p2 = null;
							seat2=false;
							seated--;
							p2incar=false;
							passengers["Player2"] = 0;
							Players.p2Triangle=false;
						}
					}
					// Seat 3 for Player2, its seat in this block when Player1 holds seat 2.
					if(passengers["Player2"]==3){
						p2.transform.position = slot3.position;
						p2.transform.localScale = slot3.localScale;
						if(MapChooser.player2Dead == true){
							p2.transform.position = exit3.position;
							p2.transform.localScale=new Vector3(1,1,1);
							p2 = null;
							seat3=false;
							seated--;
							p2incar=false;
							passengers["Player2"] = 0;
						}
						else if (Players.p2Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p2.transform.position = exit3.position;
							p2.transform.localScale=new Vector3(1,1,1);
							p2 = null;
							seat3=false;
							seated--;
							p2incar=false;
							passengers["Player2"] = 0;
							Players.p2Triangle=false;
						}
					}
					// Seat 4 for Player2 uses slot4 and exit4.
					if(passengers["Player2"]==4){
						p2.transform.position = slot4.position;
						p2.transform.localScale = slot4.localScale;
						if(MapChooser.player2Dead == true){
							p2.transform.position = exit4.position;
							p2.transform.localScale=new Vector3(1,1,1);
							p2 = null;
							seat4=false;
							seated--;
							p2incar=false;
							passengers["Player2"] = 0;
						}
						else if (Players.p2Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p2.transform.position = exit4.position;
							p2.transform.localScale=new Vector3(1,1,1);
							p2 = null;
							seat4=false;
							seated--;
							p2incar=false;
							passengers["Player2"] = 0;
							Players.p2Triangle=false;
						}
					}
					if(passengers["Player2"]==5){
						p2.transform.position = slot5.position;
						p2.transform.localScale = slot5.localScale;
						if(MapChooser.player2Dead == true){
							p2.transform.position = exit5.position;
							p2.transform.localScale=new Vector3(1,1,1);
							p2 = null;
							seat5=false;
							seated--;
							p2incar=false;
							passengers["Player2"] = 0;
						}
						else if (Players.p2Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p2.transform.position = exit5.position;
							p2.transform.localScale=new Vector3(1,1,1);
							p2 = null;
							seat5=false;
							seated--;
							p2incar=false;
							passengers["Player2"] = 0;
							Players.p2Triangle=false;
						}
					}
					if(passengers["Player2"]==6){
						p2.transform.position = slot6.position;
						p2.transform.localScale = slot6.localScale;
						if(MapChooser.player2Dead == true){
							p2.transform.position = exit6.position;
							p2.transform.localScale=new Vector3(1,1,1);
							p2 = null;
							seat6=false;
							seated--;
							p2incar=false;
							passengers["Player2"] = 0;
						}
						else if (Players.p2Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p2.transform.position = exit6.position;
							p2.transform.localScale=new Vector3(1,1,1);
							p2 = null;
							seat6=false;
							seated--;
							p2incar=false;
							passengers["Player2"] = 0;
							Players.p2Triangle=false;
						}
					}
					if(passengers["Player2"]==7){
						p2.transform.position = slot7.position;
						p2.transform.localScale = slot7.localScale;
						if(MapChooser.player2Dead == true){
							p2.transform.position = exit7.position;
							p2.transform.localScale=new Vector3(1,1,1);
							p2 = null;
							seat7=false;
							seated--;
							p2incar=false;
							passengers["Player2"] = 0;
						}
						else if (Players.p2Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p2.transform.position = exit7.position;
							p2.transform.localScale=new Vector3(1,1,1);
							p2 = null;
							seat7=false;
							seated--;
							p2incar=false;
							passengers["Player2"] = 0;
							Players.p2Triangle=false;
						}
					}
					// Seat 8 for Player2 is its last case while Player3 drives.
					if(passengers["Player2"]==8){
						p2.transform.position = slot8.position;
						p2.transform.localScale = slot8.localScale;
						if(MapChooser.player2Dead == true){
							p2.transform.position = exit8.position;
							p2.transform.localScale=new Vector3(1,1,1);
							p2 = null;
							seat8=false;
							seated--;
							p2incar=false;
							passengers["Player2"] = 0;
						}
						else if (Players.p2Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p2.transform.position = exit8.position;
							p2.transform.localScale=new Vector3(1,1,1);
							p2 = null;
							seat8=false;
							seated--;
							p2incar=false;
							passengers["Player2"] = 0;
							Players.p2Triangle=false;
						}
					}
				}
			}
			// Player4 is the last player searched in this block. When Players 1 and 2 took seats 2
			// and 3, Player4 lands on seat 4.
			if (p4incar == true) {
				// Player4 is found by its path when the reference is missing.
				if (!p4) p4 = GameObject.Find ("/Players/Player4/");
				else {
					// Player4's search uses the same chain of free-seat tests as the others,
					// running after Player1 and Player2 have marked their seats.
					if(passengers["Player4"]==0){
						if(seat2==false){
							passengers["Player4"] = 2;
							seat2=true;
						}else if(seat3==false){
							passengers["Player4"] = 3;
							seat3=true;
						}else if(seat4==false){
							passengers["Player4"] = 4;
							seat4=true;
						}else if(seat5==false){
							passengers["Player4"] = 5;
							seat5=true;
						}else if(seat6==false){
							passengers["Player4"] = 6;
							seat6=true;
						}else if(seat7==false){
							passengers["Player4"] = 7;
							seat7=true;
						}else if(seat8==false){
							passengers["Player4"] = 8;
							seat8=true;
						}
					}
					// Player4 reaches seat 2 only when Players 1 and 2 were not holding it as it
					// searched.
					if(passengers["Player4"]==2){
						p4.transform.position = slot2.position;
						p4.transform.localScale = slot2.localScale;
						if(MapChooser.player4Dead == true){
							p4.transform.position = exit2.position;
							p4.transform.localScale=new Vector3(1,1,1);
							p4 = null;
							seat2=false;
							seated--;
							p4incar=false;
							passengers["Player4"] = 0;
						}
						else if (Players.p4Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p4.transform.position = exit2.position;
							p4.transform.localScale=new Vector3(1,1,1);
							p4 = null;
							seat2=false;
							seated--;
							p4incar=false;
							passengers["Player4"] = 0;
							Players.p4Triangle=false;
						}
					}
					// Seat 3 for Player4 uses slot3 and exit3.
					if(passengers["Player4"]==3){
						p4.transform.position = slot3.position;
						p4.transform.localScale = slot3.localScale;
						if(MapChooser.player4Dead == true){
							p4.transform.position = exit3.position;
							p4.transform.localScale=new Vector3(1,1,1);
							p4 = null;
							seat3=false;
							seated--;
							p4incar=false;
							passengers["Player4"] = 0;
						}
						else if (Players.p4Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p4.transform.position = exit3.position;
							p4.transform.localScale=new Vector3(1,1,1);
							p4 = null;
							seat3=false;
							seated--;
							p4incar=false;
							passengers["Player4"] = 0;
							Players.p4Triangle=false;
						}
					}
					// Seat 4 for Player4, its seat when Players 1 and 2 hold seats 2 and 3.
					if(passengers["Player4"]==4){
						p4.transform.position = slot4.position;
						p4.transform.localScale = slot4.localScale;
						if(MapChooser.player4Dead == true){
							p4.transform.position = exit4.position;
							p4.transform.localScale=new Vector3(1,1,1);
							p4 = null;
							seat4=false;
							seated--;
							p4incar=false;
							passengers["Player4"] = 0;
						}
						else if (Players.p4Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p4.transform.position = exit4.position;
							p4.transform.localScale=new Vector3(1,1,1);
							p4 = null;
							seat4=false;
							seated--;
							p4incar=false;
							passengers["Player4"] = 0;
							Players.p4Triangle=false;
						}
					}
					if(passengers["Player4"]==5){
						p4.transform.position = slot5.position;
						p4.transform.localScale = slot5.localScale;
						if(MapChooser.player4Dead == true){
							p4.transform.position = exit5.position;
							p4.transform.localScale=new Vector3(1,1,1);
							p4 = null;
							seat5=false;
							seated--;
							p4incar=false;
							passengers["Player4"] = 0;
						}
						else if (Players.p4Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p4.transform.position = exit5.position;
							p4.transform.localScale=new Vector3(1,1,1);
							p4 = null;
							seat5=false;
							seated--;
							p4incar=false;
							passengers["Player4"] = 0;
							Players.p4Triangle=false;
						}
					}
					if(passengers["Player4"]==6){
						p4.transform.position = slot6.position;
						p4.transform.localScale = slot6.localScale;
						if(MapChooser.player4Dead == true){
							p4.transform.position = exit6.position;
							p4.transform.localScale=new Vector3(1,1,1);
							p4 = null;
							seat6=false;
							seated--;
							p4incar=false;
							passengers["Player4"] = 0;
						}
						else if (Players.p4Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p4.transform.position = exit6.position;
							p4.transform.localScale=new Vector3(1,1,1);
							p4 = null;
							seat6=false;
							seated--;
							p4incar=false;
							passengers["Player4"] = 0;
							Players.p4Triangle=false;
						}
					}
					if(passengers["Player4"]==7){
						p4.transform.position = slot7.position;
						p4.transform.localScale = slot7.localScale;
						if(MapChooser.player4Dead == true){
							p4.transform.position = exit7.position;
							p4.transform.localScale=new Vector3(1,1,1);
							p4 = null;
							seat7=false;
							seated--;
							p4incar=false;
							passengers["Player4"] = 0;
						}
						else if (Players.p4Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p4.transform.position = exit7.position;
							p4.transform.localScale=new Vector3(1,1,1);
							p4 = null;
							seat7=false;
							seated--;
							p4incar=false;
							passengers["Player4"] = 0;
							Players.p4Triangle=false;
						}
					}
					// Seat 8 for Player4 is the last player case of this block.
					if(passengers["Player4"]==8){
						p4.transform.position = slot8.position;
						p4.transform.localScale = slot8.localScale;
						if(MapChooser.player4Dead == true){
							p4.transform.position = exit8.position;
							p4.transform.localScale=new Vector3(1,1,1);
							p4 = null;
							seat8=false;
							seated--;
							p4incar=false;
							passengers["Player4"] = 0;
						}
						else if (Players.p4Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p4.transform.position = exit8.position;
							p4.transform.localScale=new Vector3(1,1,1);
							p4 = null;
							seat8=false;
							seated--;
							p4incar=false;
							passengers["Player4"] = 0;
							Players.p4Triangle=false;
						}
					}
				}
			}
			// NPC handling in the Player3-driven car is the same as in the other driver blocks: a
			// seat search from seat 2, a snap to the slot, and a release when the tank is empty,
			// the game ends or MapManager.targetMap is 0.
			if (npcincar1 == true && npc1) {
				// Npc1 searches after Players 1, 2 and 4, so with all three aboard in seats 2 to 4
				// it takes seat 5.
				if(passengers["Npc1"] == 0){
					if(seat2==false){
						passengers["Npc1"] = 2;
						seat2=true;
					}else if(seat3==false){
						passengers["Npc1"] = 3;
						seat3=true;
					}else if(seat4==false){
						passengers["Npc1"] = 4;
						seat4=true;
					}else if(seat5==false){
						passengers["Npc1"] = 5;
						seat5=true;
					}else if(seat6==false){
						passengers["Npc1"] = 6;
						seat6=true;
					}else if(seat7==false){
						passengers["Npc1"] = 7;
						seat7=true;
					}else if(seat8==false){
						passengers["Npc1"] = 8;
						seat8=true;
					}
				}
				// Npc1 on slot2 means no player held seat 2 when it searched.
				if(passengers["Npc1"]==2){
					npc1.transform.position = slot2.position;
					npc1.transform.localScale = slot2.localScale;
					// Gas belongs to the car, while the other two conditions come from static
					// fields on Monolith and MapManager. Any one of the three is enough to release
					// the NPC.
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc1.transform.position = exit2.position;
						npc1.transform.localScale=new Vector3(1,1,1);
						npc1 = null;
						npcincar1=false;
						seat2=false;
						seated--;
						passengers["Npc1"] = 0;
						NPCController2.active1=false;
					}
				}
				// Seat 3 for Npc1, its seat in the trace below where only Player1 rides with
				// Player3.
				if(passengers["Npc1"]==3){
					npc1.transform.position = slot3.position;
					npc1.transform.localScale = slot3.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc1.transform.position = exit3.position;
						npc1.transform.localScale=new Vector3(1,1,1);
						npc1 = null;
						npcincar1=false;
						seat3=false;
						seated--;
						passengers["Npc1"] = 0;
						NPCController2.active1=false;
					}
				}
				if(passengers["Npc1"]==4){
					npc1.transform.position = slot4.position;
					npc1.transform.localScale = slot4.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc1.transform.position = exit4.position;
						npc1.transform.localScale=new Vector3(1,1,1);
						npc1 = null;
						npcincar1=false;
						seat4=false;
						seated--;
						passengers["Npc1"] = 0;
						NPCController2.active1=false;
					}
				}
				if(passengers["Npc1"]==5){
					npc1.transform.position = slot5.position;
					npc1.transform.localScale = slot5.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc1.transform.position = exit5.position;
						npc1.transform.localScale=new Vector3(1,1,1);
						npc1 = null;
						npcincar1=false;
						seat5=false;
						seated--;
						passengers["Npc1"] = 0;
						NPCController2.active1=false;
					}
				}
				if(passengers["Npc1"]==6){
					npc1.transform.position = slot6.position;
					npc1.transform.localScale = slot6.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc1.transform.position = exit6.position;
						npc1.transform.localScale=new Vector3(1,1,1);
						npc1 = null;
						npcincar1=false;
						seat6=false;
						seated--;
						passengers["Npc1"] = 0;
						NPCController2.active1=false;
					}
				}
				if(passengers["Npc1"]==7){
					npc1.transform.position = slot7.position;
					npc1.transform.localScale = slot7.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc1.transform.position = exit7.position;
						npc1.transform.localScale=new Vector3(1,1,1);
						npc1 = null;
						npcincar1=false;
						seat7=false;
						seated--;
						passengers["Npc1"] = 0;
						NPCController2.active1=false;
					}
				}
				// Seat 8 for Npc1 is its last test in this block.
				if(passengers["Npc1"]==8){
					npc1.transform.position = slot8.position;
					npc1.transform.localScale = slot8.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc1.transform.position = exit8.position;
						npc1.transform.localScale=new Vector3(1,1,1);
						npc1 = null;
						npcincar1=false;
						seat8=false;
						seated--;
						passengers["Npc1"] = 0;
						NPCController2.active1=false;
					}
				}
			}
			// Npc2 is the second NPC, and it searches only while its stored seat is 0.
			if (npcincar2 == true && npc2) {
				// Npc2's search sees Npc1's seat as already taken.
				if(passengers["Npc2"] == 0){
					if(seat2==false){
						passengers["Npc2"] = 2;
						seat2=true;
					}else if(seat3==false){
						passengers["Npc2"] = 3;
						seat3=true;
					}else if(seat4==false){
						passengers["Npc2"] = 4;
						seat4=true;
					}else if(seat5==false){
						passengers["Npc2"] = 5;
						seat5=true;
					}else if(seat6==false){
						passengers["Npc2"] = 6;
						seat6=true;
					}else if(seat7==false){
						passengers["Npc2"] = 7;
						seat7=true;
					}else if(seat8==false){
						passengers["Npc2"] = 8;
						seat8=true;
					}
				}
				// Npc2 keeps its own rotation; only position and scale follow slot2.
				if(passengers["Npc2"]==2){
					npc2.transform.position = slot2.position;
					npc2.transform.localScale = slot2.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc2.transform.position = exit2.position;
						npc2.transform.localScale=new Vector3(1,1,1);
						npc2 = null;
						npcincar2=false;
						seat2=false;
						seated--;
						passengers["Npc2"] = 0;
						NPCController2.active2=false;
					}
				}
				if(passengers["Npc2"]==3){
					npc2.transform.position = slot3.position;
					npc2.transform.localScale = slot3.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc2.transform.position = exit3.position;
						npc2.transform.localScale=new Vector3(1,1,1);
						npc2 = null;
						npcincar2=false;
						seat3=false;
						seated--;
						passengers["Npc2"] = 0;
						NPCController2.active2=false;
					}
				}
				if(passengers["Npc2"]==4){
					npc2.transform.position = slot4.position;
					npc2.transform.localScale = slot4.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc2.transform.position = exit4.position;
						npc2.transform.localScale=new Vector3(1,1,1);
						npc2 = null;
						npcincar2=false;
						seat4=false;
						seated--;
						passengers["Npc2"] = 0;
						NPCController2.active2=false;
					}
				}
				if(passengers["Npc2"]==5){
					npc2.transform.position = slot5.position;
					npc2.transform.localScale = slot5.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc2.transform.position = exit5.position;
						npc2.transform.localScale=new Vector3(1,1,1);
						npc2 = null;
						npcincar2=false;
						seat5=false;
						seated--;
						passengers["Npc2"] = 0;
						NPCController2.active2=false;
					}
				}
				if(passengers["Npc2"]==6){
					npc2.transform.position = slot6.position;
					npc2.transform.localScale = slot6.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc2.transform.position = exit6.position;
						npc2.transform.localScale=new Vector3(1,1,1);
						npc2 = null;
						npcincar2=false;
						seat6=false;
						seated--;
						passengers["Npc2"] = 0;
						NPCController2.active2=false;
					}
				}
				if(passengers["Npc2"]==7){
					npc2.transform.position = slot7.position;
					npc2.transform.localScale = slot7.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc2.transform.position = exit7.position;
						npc2.transform.localScale=new Vector3(1,1,1);
						npc2 = null;
						npcincar2=false;
						seat7=false;
						seated--;
						passengers["Npc2"] = 0;
						NPCController2.active2=false;
					}
				}
				// Seat 8 for Npc2, the last of its cases.
				if(passengers["Npc2"]==8){
					npc2.transform.position = slot8.position;
					npc2.transform.localScale = slot8.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc2.transform.position = exit8.position;
						npc2.transform.localScale=new Vector3(1,1,1);
						npc2 = null;
						npcincar2=false;
						seat8=false;
						seated--;
						passengers["Npc2"] = 0;
						NPCController2.active2=false;
					}
				}
			}
			// Npc3 follows Npc1 and Npc2. Trace with Player3 driving and only Player1 aboard:
			// Player1 is in seat 2, Npc1 in 3, Npc2 in 4, so Npc3 takes seat 5.
			if (npcincar3 == true && npc3) {
				// Npc3 searches after Npc1 and Npc2 in this block.
				if(passengers["Npc3"] == 0){
					if(seat2==false){
						passengers["Npc3"] = 2;
						seat2=true;
					}else if(seat3==false){
						passengers["Npc3"] = 3;
						seat3=true;
					}else if(seat4==false){
						passengers["Npc3"] = 4;
						seat4=true;
					}else if(seat5==false){
						passengers["Npc3"] = 5;
						seat5=true;
					}else if(seat6==false){
						passengers["Npc3"] = 6;
						seat6=true;
					}else if(seat7==false){
						passengers["Npc3"] = 7;
						seat7=true;
					}else if(seat8==false){
						passengers["Npc3"] = 8;
						seat8=true;
					}
				}
				// Npc3 on slot2 only when seat 2 was free as it searched.
				if(passengers["Npc3"]==2){
					npc3.transform.position = slot2.position;
					npc3.transform.localScale = slot2.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc3.transform.position = exit2.position;
						npc3.transform.localScale=new Vector3(1,1,1);
						npc3 = null;
						npcincar3=false;
						seat2=false;
						seated--;
						passengers["Npc3"] = 0;
						NPCController2.active3=false;
					}
				}
				if(passengers["Npc3"]==3){
					npc3.transform.position = slot3.position;
					npc3.transform.localScale = slot3.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc3.transform.position = exit3.position;
						npc3.transform.localScale=new Vector3(1,1,1);
						npc3 = null;
						npcincar3=false;
						seat3=false;
						seated--;
						passengers["Npc3"] = 0;
						NPCController2.active3=false;
					}
				}
				if(passengers["Npc3"]==4){
					npc3.transform.position = slot4.position;
					npc3.transform.localScale = slot4.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc3.transform.position = exit4.position;
						npc3.transform.localScale=new Vector3(1,1,1);
						npc3 = null;
						npcincar3=false;
						seat4=false;
						seated--;
						passengers["Npc3"] = 0;
						NPCController2.active3=false;
					}
				}
				// Seat 5 for Npc3, its seat in the trace where Player1, Npc1 and Npc2 hold seats 2
				// to 4.
				if(passengers["Npc3"]==5){
					npc3.transform.position = slot5.position;
					npc3.transform.localScale = slot5.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc3.transform.position = exit5.position;
						npc3.transform.localScale=new Vector3(1,1,1);
						npc3 = null;
						npcincar3=false;
						seat5=false;
						seated--;
						passengers["Npc3"] = 0;
						NPCController2.active3=false;
					}
				}
				if(passengers["Npc3"]==6){
					npc3.transform.position = slot6.position;
					npc3.transform.localScale = slot6.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc3.transform.position = exit6.position;
						npc3.transform.localScale=new Vector3(1,1,1);
						npc3 = null;
						npcincar3=false;
						seat6=false;
						seated--;
						passengers["Npc3"] = 0;
						NPCController2.active3=false;
					}
				}
				if(passengers["Npc3"]==7){
					npc3.transform.position = slot7.position;
					npc3.transform.localScale = slot7.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc3.transform.position = exit7.position;
						npc3.transform.localScale=new Vector3(1,1,1);
						npc3 = null;
						npcincar3=false;
						seat7=false;
						seated--;
						passengers["Npc3"] = 0;
						NPCController2.active3=false;
					}
				}
				// Seat 8 for Npc3 uses slot8 and exit8.
				if(passengers["Npc3"]==8){
					npc3.transform.position = slot8.position;
					npc3.transform.localScale = slot8.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc3.transform.position = exit8.position;
						npc3.transform.localScale=new Vector3(1,1,1);
						npc3 = null;
						npcincar3=false;
						seat8=false;
						seated--;
						passengers["Npc3"] = 0;
						NPCController2.active3=false;
					}
				}
			}
			// Npc4 continues that trace into seat 6 when nobody else has boarded in between.
			if (npcincar4 == true && npc4) {
				// Npc4's search runs with the flags left by every earlier branch this pass.
				if(passengers["Npc4"] == 0){
					if(seat2==false){
						passengers["Npc4"] = 2;
						seat2=true;
					}else if(seat3==false){
						passengers["Npc4"] = 3;
						seat3=true;
					}else if(seat4==false){
						passengers["Npc4"] = 4;
						seat4=true;
					}else if(seat5==false){
						passengers["Npc4"] = 5;
						seat5=true;
					}else if(seat6==false){
						passengers["Npc4"] = 6;
						seat6=true;
					}else if(seat7==false){
						passengers["Npc4"] = 7;
						seat7=true;
					}else if(seat8==false){
						passengers["Npc4"] = 8;
						seat8=true;
					}
				}
				// Npc4 on slot2 each frame while it holds seat 2.
				if(passengers["Npc4"]==2){
					npc4.transform.position = slot2.position;
					npc4.transform.localScale = slot2.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc4.transform.position = exit2.position;
						npc4.transform.localScale=new Vector3(1,1,1);
						npc4 = null;
						npcincar4=false;
						seat2=false;
						seated--;
						passengers["Npc4"] = 0;
						NPCController2.active4=false;
					}
				}
				if(passengers["Npc4"]==3){
					npc4.transform.position = slot3.position;
					npc4.transform.localScale = slot3.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc4.transform.position = exit3.position;
						npc4.transform.localScale=new Vector3(1,1,1);
						npc4 = null;
						npcincar4=false;
						seat3=false;
						seated--;
						passengers["Npc4"] = 0;
						NPCController2.active4=false;
					}
				}
				if(passengers["Npc4"]==4){
					npc4.transform.position = slot4.position;
					npc4.transform.localScale = slot4.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc4.transform.position = exit4.position;
						npc4.transform.localScale=new Vector3(1,1,1);
						npc4 = null;
						npcincar4=false;
						seat4=false;
						seated--;
						passengers["Npc4"] = 0;
						NPCController2.active4=false;
					}
				}
				if(passengers["Npc4"]==5){
					npc4.transform.position = slot5.position;
					npc4.transform.localScale = slot5.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc4.transform.position = exit5.position;
						npc4.transform.localScale=new Vector3(1,1,1);
						npc4 = null;
						npcincar4=false;
						seat5=false;
						seated--;
						passengers["Npc4"] = 0;
						NPCController2.active4=false;
					}
				}
				// Seat 6 for Npc4, its seat in the trace.
				if(passengers["Npc4"]==6){
					npc4.transform.position = slot6.position;
					npc4.transform.localScale = slot6.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc4.transform.position = exit6.position;
						npc4.transform.localScale=new Vector3(1,1,1);
						npc4 = null;
						npcincar4=false;
						seat6=false;
						seated--;
						passengers["Npc4"] = 0;
						NPCController2.active4=false;
					}
				}
				if(passengers["Npc4"]==7){
					npc4.transform.position = slot7.position;
					npc4.transform.localScale = slot7.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc4.transform.position = exit7.position;
						npc4.transform.localScale=new Vector3(1,1,1);
						npc4 = null;
						npcincar4=false;
						seat7=false;
						seated--;
						passengers["Npc4"] = 0;
						NPCController2.active4=false;
					}
				}
				// Seat 8 for Npc4 is its last case.
				if(passengers["Npc4"]==8){
					npc4.transform.position = slot8.position;
					npc4.transform.localScale = slot8.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc4.transform.position = exit8.position;
						npc4.transform.localScale=new Vector3(1,1,1);
						npc4 = null;
						npcincar4=false;
						seat8=false;
						seated--;
						passengers["Npc4"] = 0;
						NPCController2.active4=false;
					}
				}
			}
			// Npc5 would take seat 7 in the same trace, leaving seat 8 as the last free seat.
			if (npcincar5 == true && npc5) {
				// Npc5 searches fifth among the NPCs.
				if(passengers["Npc5"] == 0){
					if(seat2==false){
						passengers["Npc5"] = 2;
						seat2=true;
					}else if(seat3==false){
						passengers["Npc5"] = 3;
						seat3=true;
					}else if(seat4==false){
						passengers["Npc5"] = 4;
						seat4=true;
					}else if(seat5==false){
						passengers["Npc5"] = 5;
						seat5=true;
					}else if(seat6==false){
						passengers["Npc5"] = 6;
						seat6=true;
					}else if(seat7==false){
						passengers["Npc5"] = 7;
						seat7=true;
					}else if(seat8==false){
						passengers["Npc5"] = 8;
						seat8=true;
					}
				}
				// Npc5 on slot2 each frame while it holds seat 2.
				if(passengers["Npc5"]==2){
					npc5.transform.position = slot2.position;
					npc5.transform.localScale = slot2.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc5.transform.position = exit2.position;
						npc5.transform.localScale=new Vector3(1,1,1);
						npc5 = null;
						npcincar5=false;
						seat2=false;
						seated--;
						passengers["Npc5"] = 0;
						NPCController2.active5=false;
					}
				}
				if(passengers["Npc5"]==3){
					npc5.transform.position = slot3.position;
					npc5.transform.localScale = slot3.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc5.transform.position = exit3.position;
						npc5.transform.localScale=new Vector3(1,1,1);
						npc5 = null;
						npcincar5=false;
						seat3=false;
						seated--;
						passengers["Npc5"] = 0;
						NPCController2.active5=false;
					}
				}
				if(passengers["Npc5"]==4){
					npc5.transform.position = slot4.position;
					npc5.transform.localScale = slot4.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc5.transform.position = exit4.position;
						npc5.transform.localScale=new Vector3(1,1,1);
						npc5 = null;
						npcincar5=false;
						seat4=false;
						seated--;
						passengers["Npc5"] = 0;
						NPCController2.active5=false;
					}
				}
				if(passengers["Npc5"]==5){
					npc5.transform.position = slot5.position;
					npc5.transform.localScale = slot5.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc5.transform.position = exit5.position;
						npc5.transform.localScale=new Vector3(1,1,1);
						npc5 = null;
						npcincar5=false;
						seat5=false;
						seated--;
						passengers["Npc5"] = 0;
						NPCController2.active5=false;
					}
				}
				if(passengers["Npc5"]==6){
					npc5.transform.position = slot6.position;
					npc5.transform.localScale = slot6.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc5.transform.position = exit6.position;
						npc5.transform.localScale=new Vector3(1,1,1);
						npc5 = null;
						npcincar5=false;
						seat6=false;
						seated--;
						passengers["Npc5"] = 0;
						NPCController2.active5=false;
					}
				}
				// Seat 7 for Npc5, its seat in the trace.
				if(passengers["Npc5"]==7){
					npc5.transform.position = slot7.position;
					npc5.transform.localScale = slot7.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc5.transform.position = exit7.position;
						npc5.transform.localScale=new Vector3(1,1,1);
						npc5 = null;
						npcincar5=false;
						seat7=false;
						seated--;
						passengers["Npc5"] = 0;
						NPCController2.active5=false;
					}
				}
				// Seat 8 for Npc5 uses slot8 and exit8.
				if(passengers["Npc5"]==8){
					npc5.transform.position = slot8.position;
					npc5.transform.localScale = slot8.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc5.transform.position = exit8.position;
						npc5.transform.localScale=new Vector3(1,1,1);
						npc5 = null;
						npcincar5=false;
						seat8=false;
						seated--;
						passengers["Npc5"] = 0;
						NPCController2.active5=false;
					}
				}
			}
			// Npc6 takes seat 8 in the trace, after which every seat from 2 to 8 is held.
			if (npcincar6 == true && npc6) {
				// Npc6 searches after Npc5 and takes whatever seat from 2 to 8 is still false.
				if(passengers["Npc6"] == 0){
					if(seat2==false){
						passengers["Npc6"] = 2;
						seat2=true;
					}else if(seat3==false){
						passengers["Npc6"] = 3;
						seat3=true;
					}else if(seat4==false){
						passengers["Npc6"] = 4;
						seat4=true;
					}else if(seat5==false){
						passengers["Npc6"] = 5;
						seat5=true;
					}else if(seat6==false){
						passengers["Npc6"] = 6;
						seat6=true;
					}else if(seat7==false){
						passengers["Npc6"] = 7;
						seat7=true;
					}else if(seat8==false){
						passengers["Npc6"] = 8;
						seat8=true;
					}
				}
				// Npc6 on slot2 each frame while it holds seat 2.
				if(passengers["Npc6"]==2){
					npc6.transform.position = slot2.position;
					npc6.transform.localScale = slot2.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc6.transform.position = exit2.position;
						npc6.transform.localScale=new Vector3(1,1,1);
						npc6 = null;
						npcincar6=false;
						seat2=false;
						seated--;
						passengers["Npc6"] = 0;
						NPCController2.active6=false;
					}
				}
				if(passengers["Npc6"]==3){
					npc6.transform.position = slot3.position;
					npc6.transform.localScale = slot3.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc6.transform.position = exit3.position;
						npc6.transform.localScale=new Vector3(1,1,1);
						npc6 = null;
						npcincar6=false;
						seat3=false;
						seated--;
						passengers["Npc6"] = 0;
						NPCController2.active6=false;
					}
				}
				if(passengers["Npc6"]==4){
					npc6.transform.position = slot4.position;
					npc6.transform.localScale = slot4.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc6.transform.position = exit4.position;
						npc6.transform.localScale=new Vector3(1,1,1);
						npc6 = null;
						npcincar6=false;
						seat4=false;
						seated--;
						passengers["Npc6"] = 0;
						NPCController2.active6=false;
					}
				}
				if(passengers["Npc6"]==5){
					npc6.transform.position = slot5.position;
					npc6.transform.localScale = slot5.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc6.transform.position = exit5.position;
						npc6.transform.localScale=new Vector3(1,1,1);
						npc6 = null;
						npcincar6=false;
						seat5=false;
						seated--;
						passengers["Npc6"] = 0;
						NPCController2.active6=false;
					}
				}
				if(passengers["Npc6"]==6){
					npc6.transform.position = slot6.position;
					npc6.transform.localScale = slot6.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc6.transform.position = exit6.position;
						npc6.transform.localScale=new Vector3(1,1,1);
						npc6 = null;
						npcincar6=false;
						seat6=false;
						seated--;
						passengers["Npc6"] = 0;
						NPCController2.active6=false;
					}
				}
				if(passengers["Npc6"]==7){
					npc6.transform.position = slot7.position;
					npc6.transform.localScale = slot7.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc6.transform.position = exit7.position;
						npc6.transform.localScale=new Vector3(1,1,1);
						npc6 = null;
						npcincar6=false;
						seat7=false;
						seated--;
						passengers["Npc6"] = 0;
						NPCController2.active6=false;
					}
				}
				// Seat 8 for Npc6, its seat in the trace, after which every seat from 2 to 8 is
				// held.
				if(passengers["Npc6"]==8){
					npc6.transform.position = slot8.position;
					npc6.transform.localScale = slot8.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc6.transform.position = exit8.position;
						npc6.transform.localScale=new Vector3(1,1,1);
						npc6 = null;
						npcincar6=false;
						seat8=false;
						seated--;
						passengers["Npc6"] = 0;
						NPCController2.active6=false;
					}
				}
			}
			// Npc7 finds no free seat in the trace. Its entry stays 0, none of its slot tests
			// match, and it is neither moved nor released until a seat frees.
			if (npcincar7 == true && npc7) {
				// Npc7 searches last; when seats 2 to 8 are all flagged, none of the tests below
				// apply to it.
				if(passengers["Npc7"] == 0){
					if(seat2==false){
						passengers["Npc7"] = 2;
						seat2=true;
					}else if(seat3==false){
						passengers["Npc7"] = 3;
						seat3=true;
					}else if(seat4==false){
						passengers["Npc7"] = 4;
						seat4=true;
					}else if(seat5==false){
						passengers["Npc7"] = 5;
						seat5=true;
					}else if(seat6==false){
						passengers["Npc7"] = 6;
						seat6=true;
					}else if(seat7==false){
						passengers["Npc7"] = 7;
						seat7=true;
					}else if(seat8==false){
						passengers["Npc7"] = 8;
						seat8=true;
					}
				}
				// Npc7 is placed on slot2 only if it found seat 2 free.
				if(passengers["Npc7"]==2){
					npc7.transform.position = slot2.position;
					npc7.transform.localScale = slot2.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc7.transform.position = exit2.position;
						npc7.transform.localScale=new Vector3(1,1,1);
						npc7 = null;
						npcincar7=false;
						seat2=false;
						seated--;
						passengers["Npc7"] = 0;
						NPCController2.active7=false;
					}
				}
				if(passengers["Npc7"]==3){
					npc7.transform.position = slot3.position;
					npc7.transform.localScale = slot3.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc7.transform.position = exit3.position;
						npc7.transform.localScale=new Vector3(1,1,1);
						npc7 = null;
						npcincar7=false;
						seat3=false;
						seated--;
						passengers["Npc7"] = 0;
						NPCController2.active7=false;
					}
				}
				if(passengers["Npc7"]==4){
					npc7.transform.position = slot4.position;
					npc7.transform.localScale = slot4.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc7.transform.position = exit4.position;
						npc7.transform.localScale=new Vector3(1,1,1);
						npc7 = null;
						npcincar7=false;
						seat4=false;
						seated--;
						passengers["Npc7"] = 0;
						NPCController2.active7=false;
					}
				}
				if(passengers["Npc7"]==5){
					npc7.transform.position = slot5.position;
					npc7.transform.localScale = slot5.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc7.transform.position = exit5.position;
						npc7.transform.localScale=new Vector3(1,1,1);
						npc7 = null;
						npcincar7=false;
						seat5=false;
						seated--;
						passengers["Npc7"] = 0;
						NPCController2.active7=false;
					}
				}
				if(passengers["Npc7"]==6){
					npc7.transform.position = slot6.position;
					npc7.transform.localScale = slot6.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc7.transform.position = exit6.position;
						npc7.transform.localScale=new Vector3(1,1,1);
						npc7 = null;
						npcincar7=false;
						seat6=false;
						seated--;
						passengers["Npc7"] = 0;
						NPCController2.active7=false;
					}
				}
				if(passengers["Npc7"]==7){
					npc7.transform.position = slot7.position;
					npc7.transform.localScale = slot7.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc7.transform.position = exit7.position;
						npc7.transform.localScale=new Vector3(1,1,1);
						npc7 = null;
						npcincar7=false;
						seat7=false;
						seated--;
						passengers["Npc7"] = 0;
						NPCController2.active7=false;
					}
				}
				// Seat 8 for Npc7, the last seat test of the Player3-driven block.
				if(passengers["Npc7"]==8){
					npc7.transform.position = slot8.position;
					npc7.transform.localScale = slot8.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc7.transform.position = exit8.position;
						npc7.transform.localScale=new Vector3(1,1,1);
						npc7 = null;
						npcincar7=false;
						seat8=false;
						seated--;
						passengers["Npc7"] = 0;
						NPCController2.active7=false;
					}
				}
			}
		}

		// Player4 is at the wheel. Passengers here are handled in the order Player2, Player3,
		// Player1, then the NPCs, so Player1 searches last among the players in this block.
		if (driver == 4) {
			// The same dead-driver check applies: a Player4 flagged dead clears driver and menu
			// and never takes seat 1.
			if(MapChooser.player4Dead == true){
				p4=null;
				p4incar=false;
				driver=0;
				// menu is cleared only here, on the dead-driver path of this block.
				menu=false;
				passengers["Player4"] = 0;
				seat1=false;
			}else{
				// The else keeps p4incar true on every frame that Player4 is alive at the wheel.
				p4incar=true;
			}
			// For a dead Player4 the flag is false by now, so seat 1 is not touched this frame.
			if (p4incar == true) {
				// Player4 is looked up by path when the reference is missing, and seated on a
				// later frame.
				if (!p4) p4 = GameObject.Find ("/Players/Player4/");
				else {
					// Seat 1 is taken without a search, and seated is raised once for this
					// boarding.
					if(passengers["Player4"]==0){
						// Player4's entry becomes 1, the driver's seat number.
						passengers["Player4"] = 1;
						seat1=true;
						seated++;
					}
					// The stored 1 keeps Player4 on slot1 on every frame of the drive.
					if(passengers["Player4"]==1){
						p4.transform.position = slot1.position;
						p4.transform.localScale = slot1.localScale;
						// The driver's rotation is copied from the car every frame, unlike the
						// passengers'.
						p4.transform.rotation = transform.rotation;
						// A death in seat 1 puts Player4 on exit1 and drops its reference.
						if(MapChooser.player4Dead == true){
							p4.transform.position = exit1.position;
							p4.transform.localScale=new Vector3(1,1,1);
							p4 = null;
							p4incar=false;
							driver=0;
							passengers["Player4"] = 0;
							seat1=false;
							seated--;
						}
						// The driver Player4 leaves on Triangle, on gas at or below zero, or on
						// endgame. Its Triangle, L1 and L2 are cleared, and driver at 0 empties
						// the car on the next frame.
						else if (Players.p4Triangle == true || gas <= 0 || Monolith.endgame == true) {
							// Triangle, an empty tank or endgame puts Player4 on exit1 and ends
							// the drive.
							p4.transform.position = exit1.position;
							p4.transform.localScale=new Vector3(1,1,1);
							p4 = null;
							p4incar=false;
							// driver is 0 for later frames, but the passenger branches below still
							// run in this pass.
							driver=0;
							passengers["Player4"] = 0;
							seat1=false;
							seated--;
							Players.p4L1=false;
							Players.p4L2=false;
							Players.p4Triangle=false;
						}	
					}
				}
			}
			// Player2 is the first passenger here; with seats free, it takes seat 2.
			if (p2incar == true) {
				// Player2 is found by its path when the reference is missing.
				if (!p2) p2 = GameObject.Find ("/Players/Player2/");
				else {
					// While Player4 drives, Player2's search sees only the flags left from earlier
					// frames, because no other passenger branch runs before it in this block.
					if(passengers["Player2"]==0){
						if(seat2==false){
							passengers["Player2"] = 2;
							seat2=true;
						}else if(seat3==false){
							passengers["Player2"] = 3;
							seat3=true;
						}else if(seat4==false){
							passengers["Player2"] = 4;
							seat4=true;
						}else if(seat5==false){
							passengers["Player2"] = 5;
							seat5=true;
						}else if(seat6==false){
							passengers["Player2"] = 6;
							seat6=true;
						}else if(seat7==false){
							passengers["Player2"] = 7;
							seat7=true;
						}else if(seat8==false){
							passengers["Player2"] = 8;
							seat8=true;
						}
					}
					// Player2 on slot2, its seat when it is the first passenger to search with the
					// car empty.
					if(passengers["Player2"]==2){
						p2.transform.position = slot2.position;
						p2.transform.localScale = slot2.localScale;
						if(MapChooser.player2Dead == true){
							p2.transform.position = exit2.position;
							p2.transform.localScale=new Vector3(1,1,1);
							p2 = null;
							seat2=false;
							seated--;
							p2incar=false;
							passengers["Player2"] = 0;
						}
						else if (Players.p2Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p2.transform.position = exit2.position;
							p2.transform.localScale=new Vector3(1,1,1);
							p2 = null;
							seat2=false;
							seated--;
							p2incar=false;
							passengers["Player2"] = 0;
							Players.p2Triangle=false;
						}
					}
					// Seat 3 for Player2 uses slot3 and exit3.
					if(passengers["Player2"]==3){
						p2.transform.position = slot3.position;
						p2.transform.localScale = slot3.localScale;
						if(MapChooser.player2Dead == true){
							p2.transform.position = exit3.position;
							p2.transform.localScale=new Vector3(1,1,1);
							p2 = null;
							seat3=false;
							seated--;
							p2incar=false;
							passengers["Player2"] = 0;
						}
						else if (Players.p2Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p2.transform.position = exit3.position;
							p2.transform.localScale=new Vector3(1,1,1);
							p2 = null;
							seat3=false;
							seated--;
							p2incar=false;
							passengers["Player2"] = 0;
							Players.p2Triangle=false;
						}
					}
					// Seat 4 for Player2 uses slot4 and exit4.
					if(passengers["Player2"]==4){
						p2.transform.position = slot4.position;
						p2.transform.localScale = slot4.localScale;
						if(MapChooser.player2Dead == true){
							p2.transform.position = exit4.position;
							p2.transform.localScale=new Vector3(1,1,1);
							p2 = null;
							seat4=false;
							seated--;
							p2incar=false;
							passengers["Player2"] = 0;
						}
						else if (Players.p2Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p2.transform.position = exit4.position;
							p2.transform.localScale=new Vector3(1,1,1);
							p2 = null;
							seat4=false;
							seated--;
							p2incar=false;
							passengers["Player2"] = 0;
							Players.p2Triangle=false;
						}
					}
					if(passengers["Player2"]==5){
						p2.transform.position = slot5.position;
						p2.transform.localScale = slot5.localScale;
						if(MapChooser.player2Dead == true){
							p2.transform.position = exit5.position;
							p2.transform.localScale=new Vector3(1,1,1);
							p2 = null;
							seat5=false;
							seated--;
							p2incar=false;
							passengers["Player2"] = 0;
						}
						else if (Players.p2Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p2.transform.position = exit5.position;
							p2.transform.localScale=new Vector3(1,1,1);
							p2 = null;
							seat5=false;
							seated--;
							p2incar=false;
							passengers["Player2"] = 0;
							Players.p2Triangle=false;
						}
					}
					if(passengers["Player2"]==6){
						p2.transform.position = slot6.position;
						p2.transform.localScale = slot6.localScale;
						if(MapChooser.player2Dead == true){
							p2.transform.position = exit6.position;
							p2.transform.localScale=new Vector3(1,1,1);
							p2 = null;
							seat6=false;
							seated--;
							p2incar=false;
							passengers["Player2"] = 0;
						}
						else if (Players.p2Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p2.transform.position = exit6.position;
							p2.transform.localScale=new Vector3(1,1,1);
							p2 = null;
							seat6=false;
							seated--;
							p2incar=false;
							passengers["Player2"] = 0;
							Players.p2Triangle=false;
						}
					}
					if(passengers["Player2"]==7){
						p2.transform.position = slot7.position;
						p2.transform.localScale = slot7.localScale;
						if(MapChooser.player2Dead == true){
							p2.transform.position = exit7.position;
							p2.transform.localScale=new Vector3(1,1,1);
							p2 = null;
							seat7=false;
							seated--;
							p2incar=false;
							passengers["Player2"] = 0;
						}
						else if (Players.p2Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p2.transform.position = exit7.position;
							p2.transform.localScale=new Vector3(1,1,1);
							p2 = null;
							seat7=false;
							seated--;
							p2incar=false;
							passengers["Player2"] = 0;
							Players.p2Triangle=false;
						}
					}
					// Seat 8 for Player2 is its last case while Player4 drives.
					if(passengers["Player2"]==8){
						p2.transform.position = slot8.position;
						p2.transform.localScale = slot8.localScale;
						if(MapChooser.player2Dead == true){
							p2.transform.position = exit8.position;
							p2.transform.localScale=new Vector3(1,1,1);
							p2 = null;
							seat8=false;
							seated--;
							p2incar=false;
							passengers["Player2"] = 0;
						}
						else if (Players.p2Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p2.transform.position = exit8.position;
							p2.transform.localScale=new Vector3(1,1,1);
							p2 = null;
							seat8=false;
							seated--;
							p2incar=false;
							passengers["Player2"] = 0;
							Players.p2Triangle=false;
						}
					}
				}
			}
			// Player3 follows Player2; with seat 2 held, it takes seat 3.
			if (p3incar == true) {
				// Player3 is found by its path when the reference is missing.
				if (!p3) p3 = GameObject.Find ("/Players/Player3/");
				else {
					// Player3's search sees any seat Player2 claimed or gave up earlier in this
					// pass.
					if(passengers["Player3"]==0){
						if(seat2==false){
							passengers["Player3"] = 2;
							seat2=true;
						}else if(seat3==false){
							passengers["Player3"] = 3;
							seat3=true;
						}else if(seat4==false){
							passengers["Player3"] = 4;
							seat4=true;
						}else if(seat5==false){
							passengers["Player3"] = 5;
							seat5=true;
						}else if(seat6==false){
							passengers["Player3"] = 6;
							seat6=true;
						}else if(seat7==false){
							passengers["Player3"] = 7;
							seat7=true;
						}else if(seat8==false){
							passengers["Player3"] = 8;
							seat8=true;
						}
					}
					// Player3 reaches seat 2 only when Player2 was not holding it as Player3
					// searched.
					if(passengers["Player3"]==2){
						p3.transform.position = slot2.position;
						p3.transform.localScale = slot2.localScale;
						if(MapChooser.player3Dead == true){
							p3.transform.position = exit2.position;
							p3.transform.localScale=new Vector3(1,1,1);
							p3 = null;
							seat2=false;
							p3incar=false;
							passengers["Player3"] = 0;
						}
						else if (Players.p3Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p3.transform.position = exit2.position;
							p3.transform.localScale=new Vector3(1,1,1);
							p3 = null;
							seat2=false;
							p3incar=false;
							passengers["Player3"] = 0;
							Players.p3Triangle=false;
						}
					}
					// Seat 3 for Player3, its seat in this block when Player2 holds seat 2.
					if(passengers["Player3"]==3){
						p3.transform.position = slot3.position;
						p3.transform.localScale = slot3.localScale;
						if(MapChooser.player3Dead == true){
							p3.transform.position = exit3.position;
							p3.transform.localScale=new Vector3(1,1,1);
							p3 = null;
							seat3=false;
							seated--;
							p3incar=false;
							passengers["Player3"] = 0;
						}
						else if (Players.p3Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p3.transform.position = exit3.position;
							p3.transform.localScale=new Vector3(1,1,1);
							p3 = null;
							seat3=false;
							seated--;
							p3incar=false;
							passengers["Player3"] = 0;
							Players.p3Triangle=false;
						}
					}
					if(passengers["Player3"]==4){
						p3.transform.position = slot4.position;
						p3.transform.localScale = slot4.localScale;
						if(MapChooser.player3Dead == true){
							p3.transform.position = exit4.position;
							p3.transform.localScale=new Vector3(1,1,1);
							p3 = null;
							seat4=false;
							seated--;
							p3incar=false;
							passengers["Player3"] = 0;
						}
						else if (Players.p3Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p3.transform.position = exit4.position;
							p3.transform.localScale=new Vector3(1,1,1);
							p3 = null;
							seat4=false;
							seated--;
							p3incar=false;
							passengers["Player3"] = 0;
							Players.p3Triangle=false;
						}
					}
					if(passengers["Player3"]==5){
						p3.transform.position = slot5.position;
						p3.transform.localScale = slot5.localScale;
						if(MapChooser.player3Dead == true){
							p3.transform.position = exit5.position;
							p3.transform.localScale=new Vector3(1,1,1);
							p3 = null;
							seat5=false;
							seated--;
							p3incar=false;
							passengers["Player3"] = 0;
						}
						else if (Players.p3Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p3.transform.position = exit5.position;
							p3.transform.localScale=new Vector3(1,1,1);
							p3 = null;
							seat5=false;
							seated--;
							p3incar=false;
							passengers["Player3"] = 0;
							Players.p3Triangle=false;
						}
					}
					if(passengers["Player3"]==6){
						p3.transform.position = slot6.position;
						p3.transform.localScale = slot6.localScale;
						if(MapChooser.player3Dead == true){
							p3.transform.position = exit6.position;
							p3.transform.localScale=new Vector3(1,1,1);
							p3 = null;
							seat6=false;
							seated--;
							p3incar=false;
							passengers["Player3"] = 0;
						}
						else if (Players.p3Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p3.transform.position = exit6.position;
							p3.transform.localScale=new Vector3(1,1,1);
							p3 = null;
							seat6=false;
							seated--;
							p3incar=false;
							passengers["Player3"] = 0;
							Players.p3Triangle=false;
						}
					}
					if(passengers["Player3"]==7){
						p3.transform.position = slot7.position;
						p3.transform.localScale = slot7.localScale;
						if(MapChooser.player3Dead == true){
							p3.transform.position = exit7.position;
							p3.transform.localScale=new Vector3(1,1,1);
							p3 = null;
							seat7=false;
							seated--;
							p3incar=false;
							passengers["Player3"] = 0;
						}
						else if (Players.p3Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p3.transform.position = exit7.position;
							p3.transform.localScale=new Vector3(1,1,1);
							p3 = null;
							seat7=false;
							seated--;
							p3incar=false;
							passengers["Player3"] = 0;
							Players.p3Triangle=false;
						}
					}
					// Seat 8 for Player3 is its last case.
					if(passengers["Player3"]==8){
						p3.transform.position = slot8.position;
						p3.transform.localScale = slot8.localScale;
						if(MapChooser.player3Dead == true){
							p3.transform.position = exit8.position;
							p3.transform.localScale=new Vector3(1,1,1);
							p3 = null;
							seat8=false;
							seated--;
							p3incar=false;
							passengers["Player3"] = 0;
						}
						else if (Players.p3Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p3.transform.position = exit8.position;
							p3.transform.localScale=new Vector3(1,1,1);
							p3 = null;
							seat8=false;
							seated--;
							p3incar=false;
							passengers["Player3"] = 0;
							Players.p3Triangle=false;
						}
					}
				}
			}
			// Player1 is searched after Players 2 and 3 when Player4 drives. With both of them
			// aboard, Player1 takes seat 4.
			if (p1incar == true) {
				// Player1 is found by its path when the reference is missing.
				if (!p1) p1 = GameObject.Find ("/Players/Player1/");
				else {
					// Player1's search follows the same first-free-seat rule, but as the last
					// player in this block it is the one left without a seat when players and NPCs
					// from earlier frames already fill seats 2 to 8.
					if(passengers["Player1"]==0){
						// Player1's search sees the seats Players 2 and 3 hold after their
						// branches in this pass.
						if(seat2==false){
							passengers["Player1"] = 2;
							seat2=true;
						}else if(seat3==false){
							passengers["Player1"] = 3;
							seat3=true;
						}else if(seat4==false){
							passengers["Player1"] = 4;
							seat4=true;
						}else if(seat5==false){
							passengers["Player1"] = 5;
							seat5=true;
						}else if(seat6==false){
							passengers["Player1"] = 6;
							seat6=true;
						}else if(seat7==false){
							passengers["Player1"] = 7;
							seat7=true;
						}else if(seat8==false){
							passengers["Player1"] = 8;
							seat8=true;
						}
					}
					// Player1 reaches seat 2 while Player4 drives only if Players 2 and 3 were not
					// holding it when Player1 searched.
					if(passengers["Player1"]==2){
						p1.transform.position = slot2.position;
						if(MapChooser.player1Dead == true){
							p1.transform.position = exit2.position;
							p1.transform.localScale=new Vector3(1,1,1);
							p1 = null;
							seat2=false;
							seated--;
							p1incar=false;
							passengers["Player1"] = 0;
						}
						else if (Players.p1Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p1.transform.position = exit2.position;
							p1.transform.localScale=new Vector3(1,1,1);
							p1 = null;
							seat2=false;
							seated--;
							p1incar=false;
							passengers["Player1"] = 0;
							Players.p1Triangle=false;
						}
					}
					// Seat 3 for Player1 uses slot3 and exit3.
					if(passengers["Player1"]==3){
						p1.transform.position = slot3.position;
						if(MapChooser.player1Dead == true){
							p1.transform.position = exit3.position;
							p1.transform.localScale=new Vector3(1,1,1);
							p1 = null;
							seat3=false;
							seated--;
							p1incar=false;
							passengers["Player1"] = 0;
						}
						else if (Players.p1Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p1.transform.position = exit3.position;
							p1.transform.localScale=new Vector3(1,1,1);
							p1 = null;
							seat3=false;
							seated--;
							p1incar=false;
							passengers["Player1"] = 0;
							Players.p1Triangle=false;
						}
					}
					if(passengers["Player1"]==4){
						p1.transform.position = slot4.position;
						if(MapChooser.player1Dead == true){
							p1.transform.position = exit4.position;
							p1.transform.localScale=new Vector3(1,1,1);
							p1 = null;
							seat4=false;
							seated--;
							p1incar=false;
							passengers["Player1"] = 0;
						}
						else if (Players.p1Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p1.transform.position = exit4.position;
							p1.transform.localScale=new Vector3(1,1,1);
							p1 = null;
							seat4=false;
							seated--;
							p1incar=false;
							passengers["Player1"] = 0;
							Players.p1Triangle=false;
						}
					}
					if(passengers["Player1"]==5){
						p1.transform.position = slot5.position;
						if(MapChooser.player1Dead == true){
							p1.transform.position = exit5.position;
							p1.transform.localScale=new Vector3(1,1,1);
							p1 = null;
							seat5=false;
							seated--;
							p1incar=false;
							passengers["Player1"] = 0;
						}
						else if (Players.p1Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p1.transform.position = exit5.position;
							p1.transform.localScale=new Vector3(1,1,1);
							p1 = null;
							seat5=false;
							seated--;
							p1incar=false;
							passengers["Player1"] = 0;
							Players.p1Triangle=false;
						}
					}
					if(passengers["Player1"]==6){
						p1.transform.position = slot6.position;
						if(MapChooser.player1Dead == true){
							p1.transform.position = exit6.position;
							p1.transform.localScale=new Vector3(1,1,1);
							p1 = null;
							seat6=false;
							seated--;
							p1incar=false;
							passengers["Player1"] = 0;
						}
						else if (Players.p1Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p1.transform.position = exit6.position;
							p1.transform.localScale=new Vector3(1,1,1);
							p1 = null;
							seat6=false;
							seated--;
							p1incar=false;
							passengers["Player1"] = 0;
							Players.p1Triangle=false;
						}
					}
					if(passengers["Player1"]==7){
						p1.transform.position = slot7.position;
						if(MapChooser.player1Dead == true){
							p1.transform.position = exit7.position;
							p1.transform.localScale=new Vector3(1,1,1);
							p1 = null;
							seat7=false;
							seated--;
							p1incar=false;
							passengers["Player1"] = 0;
						}
						else if (Players.p1Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p1.transform.position = exit7.position;
							p1.transform.localScale=new Vector3(1,1,1);
							p1 = null;
							seat7=false;
							seated--;
							p1incar=false;
							passengers["Player1"] = 0;
							Players.p1Triangle=false;
						}
					}
					// Seat 8 for Player1 is the last player case of the whole method.
					if(passengers["Player1"]==8){
						p1.transform.position = slot8.position;
						if(MapChooser.player1Dead == true){
							p1.transform.position = exit8.position;
							p1.transform.localScale=new Vector3(1,1,1);
							p1 = null;
							seat8=false;
							seated--;
							p1incar=false;
							passengers["Player1"] = 0;
						}
						else if (Players.p1Triangle == true || gas <= 0 || Monolith.endgame == true) {
							p1.transform.position = exit8.position;
							p1.transform.localScale=new Vector3(1,1,1);
							p1 = null;
							seat8=false;
							seated--;
							p1incar=false;
							passengers["Player1"] = 0;
							Players.p1Triangle=false;
						}
					}
				}
			}
			// The NPC branches follow all three passengers. With Players 1, 2 and 3 in seats 2 to
			// 4, Npc1 gets seat 5.
			if (npcincar1 == true && npc1) {
				// Npc1 searches after Players 2, 3 and 1 in this block.
				if(passengers["Npc1"] == 0){
					if(seat2==false){
						passengers["Npc1"] = 2;
						seat2=true;
					}else if(seat3==false){
						passengers["Npc1"] = 3;
						seat3=true;
					}else if(seat4==false){
						passengers["Npc1"] = 4;
						seat4=true;
					}else if(seat5==false){
						passengers["Npc1"] = 5;
						seat5=true;
					}else if(seat6==false){
						passengers["Npc1"] = 6;
						seat6=true;
					}else if(seat7==false){
						passengers["Npc1"] = 7;
						seat7=true;
					}else if(seat8==false){
						passengers["Npc1"] = 8;
						seat8=true;
					}
				}
				// Npc1 on slot2 means no player held seat 2 when it searched.
				if(passengers["Npc1"]==2){
					npc1.transform.position = slot2.position;
					npc1.transform.localScale = slot2.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc1.transform.position = exit2.position;
						npc1.transform.localScale=new Vector3(1,1,1);
						npc1 = null;
						npcincar1=false;
						seat2=false;
						seated--;
						passengers["Npc1"] = 0;
						NPCController2.active1=false;
					}
				}
				if(passengers["Npc1"]==3){
					npc1.transform.position = slot3.position;
					npc1.transform.localScale = slot3.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc1.transform.position = exit3.position;
						npc1.transform.localScale=new Vector3(1,1,1);
						npc1 = null;
						npcincar1=false;
						seat3=false;
						seated--;
						passengers["Npc1"] = 0;
						NPCController2.active1=false;
					}
				}
				if(passengers["Npc1"]==4){
					npc1.transform.position = slot4.position;
					npc1.transform.localScale = slot4.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc1.transform.position = exit4.position;
						npc1.transform.localScale=new Vector3(1,1,1);
						npc1 = null;
						npcincar1=false;
						seat4=false;
						seated--;
						passengers["Npc1"] = 0;
						NPCController2.active1=false;
					}
				}
				// Seat 5 for Npc1, its seat when all four players ride, as traced above.
				if(passengers["Npc1"]==5){
					npc1.transform.position = slot5.position;
					npc1.transform.localScale = slot5.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc1.transform.position = exit5.position;
						npc1.transform.localScale=new Vector3(1,1,1);
						npc1 = null;
						npcincar1=false;
						seat5=false;
						seated--;
						passengers["Npc1"] = 0;
						NPCController2.active1=false;
					}
				}
				if(passengers["Npc1"]==6){
					npc1.transform.position = slot6.position;
					npc1.transform.localScale = slot6.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc1.transform.position = exit6.position;
						npc1.transform.localScale=new Vector3(1,1,1);
						npc1 = null;
						npcincar1=false;
						seat6=false;
						seated--;
						passengers["Npc1"] = 0;
						NPCController2.active1=false;
					}
				}
				if(passengers["Npc1"]==7){
					npc1.transform.position = slot7.position;
					npc1.transform.localScale = slot7.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc1.transform.position = exit7.position;
						npc1.transform.localScale=new Vector3(1,1,1);
						npc1 = null;
						npcincar1=false;
						seat7=false;
						seated--;
						passengers["Npc1"] = 0;
						NPCController2.active1=false;
					}
				}
				// Seat 8 for Npc1 is its last test.
				if(passengers["Npc1"]==8){
					npc1.transform.position = slot8.position;
					npc1.transform.localScale = slot8.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc1.transform.position = exit8.position;
						npc1.transform.localScale=new Vector3(1,1,1);
						npc1 = null;
						npcincar1=false;
						seat8=false;
						seated--;
						passengers["Npc1"] = 0;
						NPCController2.active1=false;
					}
				}
			}
			// Npc2 then takes seat 6 in that same case where all four players ride.
			if (npcincar2 == true && npc2) {
				// Npc2's search sees Npc1's seat as taken.
				if(passengers["Npc2"] == 0){
					if(seat2==false){
						passengers["Npc2"] = 2;
						seat2=true;
					}else if(seat3==false){
						passengers["Npc2"] = 3;
						seat3=true;
					}else if(seat4==false){
						passengers["Npc2"] = 4;
						seat4=true;
					}else if(seat5==false){
						passengers["Npc2"] = 5;
						seat5=true;
					}else if(seat6==false){
						passengers["Npc2"] = 6;
						seat6=true;
					}else if(seat7==false){
						passengers["Npc2"] = 7;
						seat7=true;
					}else if(seat8==false){
						passengers["Npc2"] = 8;
						seat8=true;
					}
				}
				// Npc2 on slot2 each frame while it holds seat 2.
				if(passengers["Npc2"]==2){
					npc2.transform.position = slot2.position;
					npc2.transform.localScale = slot2.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc2.transform.position = exit2.position;
						npc2.transform.localScale=new Vector3(1,1,1);
						npc2 = null;
						npcincar2=false;
						seat2=false;
						seated--;
						passengers["Npc2"] = 0;
						NPCController2.active2=false;
					}
				}
				if(passengers["Npc2"]==3){
					npc2.transform.position = slot3.position;
					npc2.transform.localScale = slot3.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc2.transform.position = exit3.position;
						npc2.transform.localScale=new Vector3(1,1,1);
						npc2 = null;
						npcincar2=false;
						seat3=false;
						seated--;
						passengers["Npc2"] = 0;
						NPCController2.active2=false;
					}
				}
				if(passengers["Npc2"]==4){
					npc2.transform.position = slot4.position;
					npc2.transform.localScale = slot4.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc2.transform.position = exit4.position;
						npc2.transform.localScale=new Vector3(1,1,1);
						npc2 = null;
						npcincar2=false;
						seat4=false;
						seated--;
						passengers["Npc2"] = 0;
						NPCController2.active2=false;
					}
				}
				if(passengers["Npc2"]==5){
					npc2.transform.position = slot5.position;
					npc2.transform.localScale = slot5.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc2.transform.position = exit5.position;
						npc2.transform.localScale=new Vector3(1,1,1);
						npc2 = null;
						npcincar2=false;
						seat5=false;
						seated--;
						passengers["Npc2"] = 0;
						NPCController2.active2=false;
					}
				}
				// Seat 6 for Npc2, its seat when all four players ride.
				if(passengers["Npc2"]==6){
					npc2.transform.position = slot6.position;
					npc2.transform.localScale = slot6.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc2.transform.position = exit6.position;
						npc2.transform.localScale=new Vector3(1,1,1);
						npc2 = null;
						npcincar2=false;
						seat6=false;
						seated--;
						passengers["Npc2"] = 0;
						NPCController2.active2=false;
					}
				}
				if(passengers["Npc2"]==7){
					npc2.transform.position = slot7.position;
					npc2.transform.localScale = slot7.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc2.transform.position = exit7.position;
						npc2.transform.localScale=new Vector3(1,1,1);
						npc2 = null;
						npcincar2=false;
						seat7=false;
						seated--;
						passengers["Npc2"] = 0;
						NPCController2.active2=false;
					}
				}
				// Seat 8 for Npc2 is its last test.
				if(passengers["Npc2"]==8){
					npc2.transform.position = slot8.position;
					npc2.transform.localScale = slot8.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc2.transform.position = exit8.position;
						npc2.transform.localScale=new Vector3(1,1,1);
						npc2 = null;
						npcincar2=false;
						seat8=false;
						seated--;
						passengers["Npc2"] = 0;
						NPCController2.active2=false;
					}
				}
			}
			// Npc3 takes seat 7 in that case.
			if (npcincar3 == true && npc3) {
				// Npc3 searches after Npc1 and Npc2.
				if(passengers["Npc3"] == 0){
					if(seat2==false){
						passengers["Npc3"] = 2;
						seat2=true;
					}else if(seat3==false){
						passengers["Npc3"] = 3;
						seat3=true;
					}else if(seat4==false){
						passengers["Npc3"] = 4;
						seat4=true;
					}else if(seat5==false){
						passengers["Npc3"] = 5;
						seat5=true;
					}else if(seat6==false){
						passengers["Npc3"] = 6;
						seat6=true;
					}else if(seat7==false){
						passengers["Npc3"] = 7;
						seat7=true;
					}else if(seat8==false){
						passengers["Npc3"] = 8;
						seat8=true;
					}
				}
				// Npc3 on slot2 each frame while it holds seat 2.
				if(passengers["Npc3"]==2){
					npc3.transform.position = slot2.position;
					npc3.transform.localScale = slot2.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc3.transform.position = exit2.position;
						npc3.transform.localScale=new Vector3(1,1,1);
						npc3 = null;
						npcincar3=false;
						seat2=false;
						seated--;
						passengers["Npc3"] = 0;
						NPCController2.active3=false;
					}
				}
				if(passengers["Npc3"]==3){
					npc3.transform.position = slot3.position;
					npc3.transform.localScale = slot3.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc3.transform.position = exit3.position;
						npc3.transform.localScale=new Vector3(1,1,1);
						npc3 = null;
						npcincar3=false;
						seat3=false;
						seated--;
						passengers["Npc3"] = 0;
						NPCController2.active3=false;
					}
				}
				if(passengers["Npc3"]==4){
					npc3.transform.position = slot4.position;
					npc3.transform.localScale = slot4.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc3.transform.position = exit4.position;
						npc3.transform.localScale=new Vector3(1,1,1);
						npc3 = null;
						npcincar3=false;
						seat4=false;
						seated--;
						passengers["Npc3"] = 0;
						NPCController2.active3=false;
					}
				}
				if(passengers["Npc3"]==5){
					npc3.transform.position = slot5.position;
					npc3.transform.localScale = slot5.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc3.transform.position = exit5.position;
						npc3.transform.localScale=new Vector3(1,1,1);
						npc3 = null;
						npcincar3=false;
						seat5=false;
						seated--;
						passengers["Npc3"] = 0;
						NPCController2.active3=false;
					}
				}
				if(passengers["Npc3"]==6){
					npc3.transform.position = slot6.position;
					npc3.transform.localScale = slot6.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc3.transform.position = exit6.position;
						npc3.transform.localScale=new Vector3(1,1,1);
						npc3 = null;
						npcincar3=false;
						seat6=false;
						seated--;
						passengers["Npc3"] = 0;
						NPCController2.active3=false;
					}
				}
				// Seat 7 for Npc3, its seat when all four players ride.
				if(passengers["Npc3"]==7){
					npc3.transform.position = slot7.position;
					npc3.transform.localScale = slot7.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc3.transform.position = exit7.position;
						npc3.transform.localScale=new Vector3(1,1,1);
						npc3 = null;
						npcincar3=false;
						seat7=false;
						seated--;
						passengers["Npc3"] = 0;
						NPCController2.active3=false;
					}
				}
				// Seat 8 for Npc3 is its last case.
				if(passengers["Npc3"]==8){
					npc3.transform.position = slot8.position;
					npc3.transform.localScale = slot8.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc3.transform.position = exit8.position;
						npc3.transform.localScale=new Vector3(1,1,1);
						npc3 = null;
						npcincar3=false;
						seat8=false;
						seated--;
						passengers["Npc3"] = 0;
						NPCController2.active3=false;
					}
				}
			}
			// Npc4 takes seat 8, the last free seat when all four players ride.
			if (npcincar4 == true && npc4) {
				// Npc4 searches after Npc3.
				if(passengers["Npc4"] == 0){
					if(seat2==false){
						passengers["Npc4"] = 2;
						seat2=true;
					}else if(seat3==false){
						passengers["Npc4"] = 3;
						seat3=true;
					}else if(seat4==false){
						passengers["Npc4"] = 4;
						seat4=true;
					}else if(seat5==false){
						passengers["Npc4"] = 5;
						seat5=true;
					}else if(seat6==false){
						passengers["Npc4"] = 6;
						seat6=true;
					}else if(seat7==false){
						passengers["Npc4"] = 7;
						seat7=true;
					}else if(seat8==false){
						passengers["Npc4"] = 8;
						seat8=true;
					}
				}
				// Npc4 on slot2 each frame while it holds seat 2.
				if(passengers["Npc4"]==2){
					npc4.transform.position = slot2.position;
					npc4.transform.localScale = slot2.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc4.transform.position = exit2.position;
						npc4.transform.localScale=new Vector3(1,1,1);
						npc4 = null;
						npcincar4=false;
						seat2=false;
						seated--;
						passengers["Npc4"] = 0;
						NPCController2.active4=false;
					}
				}
				if(passengers["Npc4"]==3){
					npc4.transform.position = slot3.position;
					npc4.transform.localScale = slot3.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc4.transform.position = exit3.position;
						npc4.transform.localScale=new Vector3(1,1,1);
						npc4 = null;
						npcincar4=false;
						seat3=false;
						seated--;
						passengers["Npc4"] = 0;
						NPCController2.active4=false;
					}
				}
				if(passengers["Npc4"]==4){
					npc4.transform.position = slot4.position;
					npc4.transform.localScale = slot4.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc4.transform.position = exit4.position;
						npc4.transform.localScale=new Vector3(1,1,1);
						npc4 = null;
						npcincar4=false;
						seat4=false;
						seated--;
						passengers["Npc4"] = 0;
						NPCController2.active4=false;
					}
				}
				if(passengers["Npc4"]==5){
					npc4.transform.position = slot5.position;
					npc4.transform.localScale = slot5.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc4.transform.position = exit5.position;
						npc4.transform.localScale=new Vector3(1,1,1);
						npc4 = null;
						npcincar4=false;
						seat5=false;
						seated--;
						passengers["Npc4"] = 0;
						NPCController2.active4=false;
					}
				}
				if(passengers["Npc4"]==6){
					npc4.transform.position = slot6.position;
					npc4.transform.localScale = slot6.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc4.transform.position = exit6.position;
						npc4.transform.localScale=new Vector3(1,1,1);
						npc4 = null;
						npcincar4=false;
						seat6=false;
						seated--;
						passengers["Npc4"] = 0;
						NPCController2.active4=false;
					}
				}
				if(passengers["Npc4"]==7){
					npc4.transform.position = slot7.position;
					npc4.transform.localScale = slot7.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc4.transform.position = exit7.position;
						npc4.transform.localScale=new Vector3(1,1,1);
						npc4 = null;
						npcincar4=false;
						seat7=false;
						seated--;
						passengers["Npc4"] = 0;
						NPCController2.active4=false;
					}
				}
				// Seat 8 for Npc4, the last free seat when all four players ride.
				if(passengers["Npc4"]==8){
					npc4.transform.position = slot8.position;
					npc4.transform.localScale = slot8.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc4.transform.position = exit8.position;
						npc4.transform.localScale=new Vector3(1,1,1);
						npc4 = null;
						npcincar4=false;
						seat8=false;
						seated--;
						passengers["Npc4"] = 0;
						NPCController2.active4=false;
					}
				}
			}
			// Npc5 finds no seat when all four players and Npc1 to Npc4 ride. Its entry stays 0
			// and it waits, without being moved, until a seat flag from 2 to 8 is false when its
			// branch runs.
			if (npcincar5 == true && npc5) {
				// Npc5's search sees every seat claimed earlier in this pass as taken.
				if(passengers["Npc5"] == 0){
					if(seat2==false){
						passengers["Npc5"] = 2;
						seat2=true;
					}else if(seat3==false){
						passengers["Npc5"] = 3;
						seat3=true;
					}else if(seat4==false){
						passengers["Npc5"] = 4;
						seat4=true;
					}else if(seat5==false){
						passengers["Npc5"] = 5;
						seat5=true;
					}else if(seat6==false){
						passengers["Npc5"] = 6;
						seat6=true;
					}else if(seat7==false){
						passengers["Npc5"] = 7;
						seat7=true;
					}else if(seat8==false){
						passengers["Npc5"] = 8;
						seat8=true;
					}
				}
				// Npc5 on slot2 each frame while it holds seat 2.
				if(passengers["Npc5"]==2){
					npc5.transform.position = slot2.position;
					npc5.transform.localScale = slot2.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc5.transform.position = exit2.position;
						npc5.transform.localScale=new Vector3(1,1,1);
						npc5 = null;
						npcincar5=false;
						seat2=false;
						seated--;
						passengers["Npc5"] = 0;
						NPCController2.active5=false;
					}
				}
				if(passengers["Npc5"]==3){
					npc5.transform.position = slot3.position;
					npc5.transform.localScale = slot3.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc5.transform.position = exit3.position;
						npc5.transform.localScale=new Vector3(1,1,1);
						npc5 = null;
						npcincar5=false;
						seat3=false;
						seated--;
						passengers["Npc5"] = 0;
						NPCController2.active5=false;
					}
				}
				if(passengers["Npc5"]==4){
					npc5.transform.position = slot4.position;
					npc5.transform.localScale = slot4.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc5.transform.position = exit4.position;
						npc5.transform.localScale=new Vector3(1,1,1);
						npc5 = null;
						npcincar5=false;
						seat4=false;
						seated--;
						passengers["Npc5"] = 0;
						NPCController2.active5=false;
					}
				}
				if(passengers["Npc5"]==5){
					npc5.transform.position = slot5.position;
					npc5.transform.localScale = slot5.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc5.transform.position = exit5.position;
						npc5.transform.localScale=new Vector3(1,1,1);
						npc5 = null;
						npcincar5=false;
						seat5=false;
						seated--;
						passengers["Npc5"] = 0;
						NPCController2.active5=false;
					}
				}
				if(passengers["Npc5"]==6){
					npc5.transform.position = slot6.position;
					npc5.transform.localScale = slot6.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc5.transform.position = exit6.position;
						npc5.transform.localScale=new Vector3(1,1,1);
						npc5 = null;
						npcincar5=false;
						seat6=false;
						seated--;
						passengers["Npc5"] = 0;
						NPCController2.active5=false;
					}
				}
				if(passengers["Npc5"]==7){
					npc5.transform.position = slot7.position;
					npc5.transform.localScale = slot7.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc5.transform.position = exit7.position;
						npc5.transform.localScale=new Vector3(1,1,1);
						npc5 = null;
						npcincar5=false;
						seat7=false;
						seated--;
						passengers["Npc5"] = 0;
						NPCController2.active5=false;
					}
				}
				// Seat 8 for Npc5 uses slot8 and exit8.
				if(passengers["Npc5"]==8){
					npc5.transform.position = slot8.position;
					npc5.transform.localScale = slot8.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc5.transform.position = exit8.position;
						npc5.transform.localScale=new Vector3(1,1,1);
						npc5 = null;
						npcincar5=false;
						seat8=false;
						seated--;
						passengers["Npc5"] = 0;
						NPCController2.active5=false;
					}
				}
			}
			// Npc6 waits the same way when the car is full. If Npc5 has just taken a seat freed
			// earlier in this pass, Npc6 goes on to the next free one.
			if (npcincar6 == true && npc6) {
				// Npc6 searches after Npc5.
				if(passengers["Npc6"] == 0){
					if(seat2==false){
						passengers["Npc6"] = 2;
						seat2=true;
					}else if(seat3==false){
						passengers["Npc6"] = 3;
						seat3=true;
					}else if(seat4==false){
						passengers["Npc6"] = 4;
						seat4=true;
					}else if(seat5==false){
						passengers["Npc6"] = 5;
						seat5=true;
					}else if(seat6==false){
						passengers["Npc6"] = 6;
						seat6=true;
					}else if(seat7==false){
						passengers["Npc6"] = 7;
						seat7=true;
					}else if(seat8==false){
						passengers["Npc6"] = 8;
						seat8=true;
					}
				}
				// Npc6 on slot2 each frame while it holds seat 2.
				if(passengers["Npc6"]==2){
					npc6.transform.position = slot2.position;
					npc6.transform.localScale = slot2.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc6.transform.position = exit2.position;
						npc6.transform.localScale=new Vector3(1,1,1);
						npc6 = null;
						npcincar6=false;
						seat2=false;
						seated--;
						passengers["Npc6"] = 0;
						NPCController2.active6=false;
					}
				}
				if(passengers["Npc6"]==3){
					npc6.transform.position = slot3.position;
					npc6.transform.localScale = slot3.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc6.transform.position = exit3.position;
						npc6.transform.localScale=new Vector3(1,1,1);
						npc6 = null;
						npcincar6=false;
						seat3=false;
						seated--;
						passengers["Npc6"] = 0;
						NPCController2.active6=false;
					}
				}
				if(passengers["Npc6"]==4){
					npc6.transform.position = slot4.position;
					npc6.transform.localScale = slot4.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc6.transform.position = exit4.position;
						npc6.transform.localScale=new Vector3(1,1,1);
						npc6 = null;
						npcincar6=false;
						seat4=false;
						seated--;
						passengers["Npc6"] = 0;
						NPCController2.active6=false;
					}
				}
				if(passengers["Npc6"]==5){
					npc6.transform.position = slot5.position;
					npc6.transform.localScale = slot5.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc6.transform.position = exit5.position;
						npc6.transform.localScale=new Vector3(1,1,1);
						npc6 = null;
						npcincar6=false;
						seat5=false;
						seated--;
						passengers["Npc6"] = 0;
						NPCController2.active6=false;
					}
				}
				if(passengers["Npc6"]==6){
					npc6.transform.position = slot6.position;
					npc6.transform.localScale = slot6.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc6.transform.position = exit6.position;
						npc6.transform.localScale=new Vector3(1,1,1);
						npc6 = null;
						npcincar6=false;
						seat6=false;
						seated--;
						passengers["Npc6"] = 0;
						NPCController2.active6=false;
					}
				}
				if(passengers["Npc6"]==7){
					npc6.transform.position = slot7.position;
					npc6.transform.localScale = slot7.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc6.transform.position = exit7.position;
						npc6.transform.localScale=new Vector3(1,1,1);
						npc6 = null;
						npcincar6=false;
						seat7=false;
						seated--;
						passengers["Npc6"] = 0;
						NPCController2.active6=false;
					}
				}
				// Seat 8 for Npc6 is its last case.
				if(passengers["Npc6"]==8){
					npc6.transform.position = slot8.position;
					npc6.transform.localScale = slot8.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc6.transform.position = exit8.position;
						npc6.transform.localScale=new Vector3(1,1,1);
						npc6 = null;
						npcincar6=false;
						seat8=false;
						seated--;
						passengers["Npc6"] = 0;
						NPCController2.active6=false;
					}
				}
			}
			// Npc7 is the last branch of the whole method. A seat it frees this frame stays empty
			// until the next LateUpdate runs the searches again.
			if (npcincar7 == true && npc7) {
				// Npc7's search is the last in the method.
				if(passengers["Npc7"] == 0){
					if(seat2==false){
						passengers["Npc7"] = 2;
						seat2=true;
					}else if(seat3==false){
						passengers["Npc7"] = 3;
						seat3=true;
					}else if(seat4==false){
						passengers["Npc7"] = 4;
						seat4=true;
					}else if(seat5==false){
						passengers["Npc7"] = 5;
						seat5=true;
					}else if(seat6==false){
						passengers["Npc7"] = 6;
						seat6=true;
					}else if(seat7==false){
						passengers["Npc7"] = 7;
						seat7=true;
					}else if(seat8==false){
						passengers["Npc7"] = 8;
						seat8=true;
					}
				}
				// Npc7 on slot2 each frame while it holds seat 2.
				if(passengers["Npc7"]==2){
					npc7.transform.position = slot2.position;
					npc7.transform.localScale = slot2.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc7.transform.position = exit2.position;
						npc7.transform.localScale=new Vector3(1,1,1);
						npc7 = null;
						npcincar7=false;
						seat2=false;
						seated--;
						passengers["Npc7"] = 0;
						NPCController2.active7=false;
					}
				}
				if(passengers["Npc7"]==3){
					npc7.transform.position = slot3.position;
					npc7.transform.localScale = slot3.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc7.transform.position = exit3.position;
						npc7.transform.localScale=new Vector3(1,1,1);
						npc7 = null;
						npcincar7=false;
						seat3=false;
						seated--;
						passengers["Npc7"] = 0;
						NPCController2.active7=false;
					}
				}
				if(passengers["Npc7"]==4){
					npc7.transform.position = slot4.position;
					npc7.transform.localScale = slot4.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc7.transform.position = exit4.position;
						npc7.transform.localScale=new Vector3(1,1,1);
						npc7 = null;
						npcincar7=false;
						seat4=false;
						seated--;
						passengers["Npc7"] = 0;
						NPCController2.active7=false;
					}
				}
				if(passengers["Npc7"]==5){
					npc7.transform.position = slot5.position;
					npc7.transform.localScale = slot5.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc7.transform.position = exit5.position;
						npc7.transform.localScale=new Vector3(1,1,1);
						npc7 = null;
						npcincar7=false;
						seat5=false;
						seated--;
						passengers["Npc7"] = 0;
						NPCController2.active7=false;
					}
				}
				if(passengers["Npc7"]==6){
					npc7.transform.position = slot6.position;
					npc7.transform.localScale = slot6.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc7.transform.position = exit6.position;
						npc7.transform.localScale=new Vector3(1,1,1);
						npc7 = null;
						npcincar7=false;
						seat6=false;
						seated--;
						passengers["Npc7"] = 0;
						NPCController2.active7=false;
					}
				}
				if(passengers["Npc7"]==7){
					npc7.transform.position = slot7.position;
					npc7.transform.localScale = slot7.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc7.transform.position = exit7.position;
						npc7.transform.localScale=new Vector3(1,1,1);
						npc7 = null;
						npcincar7=false;
						seat7=false;
						seated--;
						passengers["Npc7"] = 0;
						NPCController2.active7=false;
					}
				}
				// Seat 8 for Npc7 is the final seat test of the whole method.
				if(passengers["Npc7"]==8){
					npc7.transform.position = slot8.position;
					npc7.transform.localScale = slot8.localScale;
					if(gas <= 0 || Monolith.endgame == true || MapManager.targetMap == 0){
						npc7.transform.position = exit8.position;
						npc7.transform.localScale=new Vector3(1,1,1);
						npc7 = null;
						npcincar7=false;
						seat8=false;
						seated--;
						passengers["Npc7"] = 0;
						NPCController2.active7=false;
					}
				}
			}
		}
	}
}
