/*
 * Picks the next waypoint for a walking worker, one hop per call, and aims the worker at that
 * waypoint's coordinates. NextPoint reads the worker's goal from HumanGoalPoint and the waypoint
 * it is aimed at from HumanNowPoint. When the two match, it handles arrival; otherwise it looks up
 * the next hop in the route table for the current KaishaOffice value (layouts 0, 1 and 2). Each
 * table maps a pair of current waypoint and goal to a neighbouring waypoint, so repeated calls
 * walk a route such as 1 → 56 → 53 → 52 → 51 → 4 in layout 0. NextPoint ends by calling
 * NextTarget, which copies TargetX and TargetY of the chosen waypoint into HumanPX and HumanPY,
 * the point the next arrival check measures against.
 */
using UnityEngine;

namespace form
{
	/// <summary>
	/// ゲーム画面
	/// </summary>
	public partial class GameForm
	{
        //①次に向かう地点を設定
        public void NextPoint(int t)
        {
            // a is the goal waypoint, and every table below compares against it. HumanNowPoint[t]
            // is the waypoint the worker is currently aimed at; only this method and the caller's
            // setup change it here.
            int a = HumanGoalPoint[t];
            // Once the aimed waypoint equals the goal, no table runs. The call either completes
            // the arrival or, while the worker is still farther than HumanWidthDistan from
            // HumanPX/HumanPY, changes nothing and only re-aims at the same goal. The table
            // branches check no distance at all, so each call that reaches them moves the aim one
            // hop on, whether or not the worker has reached its current waypoint.
            if (HumanNowPoint[t] == a)
            {
                //到着完了？
                if (Distan(HumanX[t], HumanY[t], HumanPX[t], HumanPY[t]) <= HumanWidthDistan)
                {
                    // Only meet modes 1 and 2 are cleared on arrival; any other HumanMeetMode
                    // value is left as it is.
                    if (HumanMeetMode[t] == 1 || HumanMeetMode[t] == 2)
                    {
                        HumanMeetMode[t] = 0;
                    }
                    // HumanStop is set on each call made while the worker stands within range of
                    // its goal, and nothing in this method sets it back to 0.
                    HumanStop[t] = 1;
                    // HumanGoalPoint stays POINT_DOOR while the current waypoint becomes 101,
                    // so later calls skip this arrival branch and fall into the layout tables.
                    // None of the tables has a branch for 101, so the worker keeps 101, and
                    // TargetX/TargetY must hold an entry at index 101. Only HumanSyurui 2 is sent
                    // out; any other kind just stops at POINT_DOOR.
                    if (HumanNowPoint[t] == POINT_DOOR && HumanSyurui[t] == 2)
                    {
                        //ドアから外に送り出し
                        HumanNowPoint[t] = 101;
                    }
                }
            }
            else if (KaishaOffice == 0)
            {
                //ここで次の地点を決める。
                if (HumanNowPoint[t] == 0)
                {
                    // Layout 0 leaves 0 only through 60, whatever the goal. 60 then sends any goal
                    // other than 0 on to 53, so a trip from 0 to 3 runs 0 → 60 → 53 → 56 → 54 → 55
                    // → 3.
                    HumanNowPoint[t] = 60;
                }
                else if (HumanNowPoint[t] == 1)
                {
                    // Branches of the form "if goal is X, HumanNowPoint becomes a" are the direct
                    // links: the goal is a neighbour of the current waypoint, so it becomes the
                    // next waypoint, and the arrival branch takes over on a later call.
                    if (a == 10)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else if (a == 3 || a == POINT_DOOR)
                    {
                        // From 1, goal 3 and POINT_DOOR both go by 54, which passes them on to 55.
                        // Every other goal except 10 goes by 56, for example 1 → 56 → 53 → 52 → 51
                        // → 4.
                        HumanNowPoint[t] = 54;
                    }
                    else
                    {
                        HumanNowPoint[t] = 56;
                    }
                }
                else if (HumanNowPoint[t] == 2)
                {
                    // From 2, goal 10 is a direct neighbour and goal 0 takes a shortcut to 60.
                    // Goals 4 and POINT_DOOR go by 52, and the rest, such as 1 and 3, go by 56.
                    if (a == 10)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else if (a == 0)
                    {
                        HumanNowPoint[t] = 60;
                    }
                    else if (a == 2 || a == 4 || a == POINT_DOOR)
                    {
                        HumanNowPoint[t] = 52;
                    }
                    else
                    {
                        HumanNowPoint[t] = 56;
                    }
                }
                else if (HumanNowPoint[t] == 3)
                {
                    // From 3, POINT_DOOR heads to 50, and goals 0, 1 and 10 go by 55. Any other
                    // goal, such as 2 or 4, goes by 57.
                    if (a == POINT_DOOR)
                    {
                        HumanNowPoint[t] = 50;
                    }
                    else if (a == 1 || a == 10 || a == 0)
                    {
                        HumanNowPoint[t] = 55;
                    }
                    else
                    {
                        HumanNowPoint[t] = 57;
                    }
                }
                else if (HumanNowPoint[t] == 4)
                {
                    // From 4, goal 3 goes by 57 and POINT_DOOR by 50. Every other goal starts at
                    // 51, which leads on to 52 and 53.
                    if (a == POINT_DOOR)
                    {
                        HumanNowPoint[t] = 50;
                    }
                    else if (a == 3)
                    {
                        HumanNowPoint[t] = 57;
                    }
                    else
                    {
                        HumanNowPoint[t] = 51;
                    }
                }
                else if (HumanNowPoint[t] == 10)
                {
                    // 10 links directly to 1 and 2. Goals 3 and POINT_DOOR cross by 54, and the
                    // rest, such as 0 and 4, go by 53.
                    if (a == 1 || a == 2)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else if (a == 3 || a == POINT_DOOR)
                    {
                        HumanNowPoint[t] = 54;
                    }
                    else
                    {
                        HumanNowPoint[t] = 53;
                    }
                }
                else if (HumanNowPoint[t] == 50)
                {
                    // 50 links directly to 3 and 4. Goals 1 and 10 go by 55, POINT_DOOR turns
                    // toward 66 below, and any other goal goes by 51.
                    if (a == 3 || a == 4)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else if (a == 1 || a == 10)
                    {
                        HumanNowPoint[t] = 55;
                    }
                    else if (a == POINT_DOOR)
                    {
                        // In layout 0 the exit route is entered as 50 → 66 → POINT_DOOR. Only
                        // this hop shows a bubble, numbered 17 plus Rndm(4), and only for
                        // HumanSyurui 0. Example from point 3: 3 → 50, then 50 → 66 with the
                        // bubble, then 66 → POINT_DOOR.
                        if (HumanSyurui[t] == 0)
                        {
                            CallFuki(t, 17 + Rndm(4), 40, 1, 0);
                        }
                        // In layout 0, 66 lies between 50 and POINT_DOOR. From 66 every goal
                        // other than POINT_DOOR turns back to 50.
                        HumanNowPoint[t] = 66;
                    }
                    else
                    {
                        HumanNowPoint[t] = 51;
                    }
                }
                else if (HumanNowPoint[t] == 51)
                {
                    // 51 links to 4 and sends 3 and POINT_DOOR back by 50. Every other goal passes
                    // on to 52.
                    if (a == 4)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else if (a == 3 || a == POINT_DOOR)
                    {
                        HumanNowPoint[t] = 50;
                    }
                    else
                    {
                        HumanNowPoint[t] = 52;
                    }
                }
                else if (HumanNowPoint[t] == 52)
                {
                    // From 52, goal 2 is a neighbour, and goal 0 takes the shortcut to 60. Goals
                    // 3, 4 and POINT_DOOR go back by 51, and the rest continue to 53.
                    if (a == 2)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else if (a == 0)
                    {
                        HumanNowPoint[t] = 60;
                    }
                    else if (a == 3 || a == 4 || a == POINT_DOOR)
                    {
                        HumanNowPoint[t] = 51;
                    }
                    else
                    {
                        HumanNowPoint[t] = 53;
                    }
                }
                else if (HumanNowPoint[t] == 53)
                {
                    // 53 links directly to 2 and 10. Goals 1 and 3 go by 56 and goal 0 by 60; any
                    // remaining goal, such as 4, falls to 52.
                    if (a == 2 || a == 10)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else if (a == 1 || a == 3)
                    {
                        HumanNowPoint[t] = 56;
                    }
                    else if (a == 0)
                    {
                        HumanNowPoint[t] = 60;
                    }
                    else
                    {
                        HumanNowPoint[t] = 52;
                    }
                }
                else if (HumanNowPoint[t] == 54)
                {
                    // From 54, goals 1 and 10 are neighbours, goals 0 and 2 go by 56, and goal 4
                    // goes by 53. The remaining goals, 3 and POINT_DOOR among them, go by 55.
                    if (a == 1 || a == 10)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else if (a == 0 || a == 2)
                    {
                        HumanNowPoint[t] = 56;
                    }
                    else if (a == 4)
                    {
                        HumanNowPoint[t] = 53;
                    }
                    else
                    {
                        HumanNowPoint[t] = 55;
                    }
                }
                else if (HumanNowPoint[t] == 55)
                {
                    // 55 links to 3. Goal 4 goes by 57 and POINT_DOOR by 50; anything else returns
                    // by 54.
                    if (a == 3)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else if (a == 4)
                    {
                        HumanNowPoint[t] = 57;
                    }
                    else if (a == POINT_DOOR)
                    {
                        HumanNowPoint[t] = 50;
                    }
                    else
                    {
                        HumanNowPoint[t] = 54;
                    }
                }
                else if (HumanNowPoint[t] == 56)
                {
                    // 56 links directly to 1, 2 and 10. Goal 3 goes by 54, and the rest, 0 and 4
                    // among them, go by 53.
                    if (a == 1 || a == 2 || a == 10)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else if (a == 3)
                    {
                        HumanNowPoint[t] = 54;
                    }
                    else
                    {
                        HumanNowPoint[t] = 53;
                    }
                }
                else if (HumanNowPoint[t] == 57)
                {
                    // 57 links to 3 and 4. POINT_DOOR heads for 50, goal 1 for 55, and any other
                    // goal for 51.
                    if (a == 3 || a == 4)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else if (a == POINT_DOOR)
                    {
                        HumanNowPoint[t] = 50;
                    }
                    else if (a == 1)
                    {
                        HumanNowPoint[t] = 55;
                    }
                    else
                    {
                        HumanNowPoint[t] = 51;
                    }
                }
                else if (HumanNowPoint[t] == 60)
                {
                    // Goal 0 is the only goal reached straight from 60; every other goal goes
                    // through 53.
                    if (a == 0)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else
                    {
                        HumanNowPoint[t] = 53;
                    }
                }
                else if (HumanNowPoint[t] == 66)
                {
                    if (a == POINT_DOOR)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else
                    {
                        HumanNowPoint[t] = 50;
                        // In layout 0 the leaving bubble 0 is shown on the 66 → 50 hop, not on the
                        // hop out of POINT_DOOR, so the two bubbles bracket the 50–66 link.
                        // Example toward goal 3: POINT_DOOR → 66 with no bubble, then 66 → 50
                        // with the bubble, then 50 → 3.
                        if (HumanSyurui[t] == 0)
                        {
                            CallFuki(t, 0, 40, 1, 0);
                        }
                    }
                }
                else if (HumanNowPoint[t] == POINT_DOOR)
                {
                    // For goals 5, 6, 7, 8, 11, 12 and 101 the worker keeps POINT_DOOR as its
                    // waypoint and stays there. Any other goal sends it back through 66, with no
                    // bubble on this hop. A goal of POINT_DOOR never reaches this point,
                    // because the arrival branch catches it first.
                    if (a != 5 && a != 6 && a != 7 && a != 8 && a != 11 && a != 12 && a != 101)
                    {
                        HumanNowPoint[t] = 66;
                    }
                }
            }
            else if (KaishaOffice == 1)
            {
                //ここで次の地点を決める。
                if (HumanNowPoint[t] == 0)
                {
                    // In layout 1 the worker leaves 0 through 55. 55 then links back to 0 or
                    // passes every other goal to 54, so a return from the door runs POINT_DOOR →
                    // 50 → 54 → 55 → 0.
                    if (a == 0)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else
                    {
                        HumanNowPoint[t] = 55;
                    }
                }
                else if (HumanNowPoint[t] == 1)
                {
                    // From 1, goals 3 to 6 go by 53, and every other goal except 10 goes by 54.
                    // Example toward 5: 1 → 53, then 53 → 57, then 57 → 5.
                    if (a == 10)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else if (a >= 3 && a <= 6)
                    {
                        HumanNowPoint[t] = 53;
                    }
                    else
                    {
                        HumanNowPoint[t] = 54;
                    }
                }
                else if (HumanNowPoint[t] == 2)
                {
                    // 2 links directly to 33. Goals 0, 1, 3, 5 and 10 go by 54, and the rest go by
                    // 50. Example toward 4: 2 → 50, 50 → 58, 58 → 56, then 56 → 4.
                    if (a == 33)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else if (a == 1 || a == 0 || a == 10 || a == 3 || a == 5)
                    {
                        HumanNowPoint[t] = 54;
                    }
                    else
                    {
                        HumanNowPoint[t] = 50;
                    }
                }
                else if (HumanNowPoint[t] == 3)
                {
                    // 3 links to 5 and 6, and goals 0, 1 and 10 go by 57. Any other goal goes by
                    // 60; this is also the first hop of the exit, 3 → 60 → 51 → 58 → POINT_DOOR.
                    if (a == 5 || a == 6)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else if (a == 0 || a == 1 || a == 10)
                    {
                        HumanNowPoint[t] = 57;
                    }
                    else
                    {
                        HumanNowPoint[t] = 60;
                    }
                }
                else if (HumanNowPoint[t] == 4)
                {
                    // 4 links to 5 and 6. Goals 0, 1, 3 and 10 go by 60, and the rest go by 56.
                    if (a == 5 || a == 6)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else if (a == 0 || a == 1 || a == 3 || a == 10)
                    {
                        HumanNowPoint[t] = 60;
                    }
                    else
                    {
                        HumanNowPoint[t] = 56;
                    }
                }
                else if (HumanNowPoint[t] == 5)
                {
                    // 5 links to 3 and 4. Goals 0, 1 and 10 go by 57, and the rest go by 60.
                    // Example toward 15: 5 → 60 → 51 → 58 → 66 → 15.
                    if (a == 3 || a == 4)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else if (a == 0 || a == 1 || a == 10)
                    {
                        HumanNowPoint[t] = 57;
                    }
                    else
                    {
                        HumanNowPoint[t] = 60;
                    }
                }
                else if (HumanNowPoint[t] == 6)
                {
                    // 6 links to 3 and 4. Goals 2, 15 and POINT_DOOR head for 58, goals 0, 1, 5
                    // and 10 for 60, and any other goal for 51.
                    if (a == 3 || a == 4)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else if (a == 15 || a == POINT_DOOR || a == 2)
                    {
                        HumanNowPoint[t] = 58;
                    }
                    else if (a == 5 || a == 0 || a == 10 || a == 1)
                    {
                        HumanNowPoint[t] = 60;
                    }
                    else
                    {
                        HumanNowPoint[t] = 51;
                    }
                }
                else if (HumanNowPoint[t] == 8)
                {
                }
                else if (HumanNowPoint[t] == 10)
                {
                    // 10 links to 1. Goals 3 to 6 go by 53, and all other goals go by 54.
                    if (a == 1)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else if (a == 3 || a == 4 || a == 5 || a == 6)
                    {
                        HumanNowPoint[t] = 53;
                    }
                    else
                    {
                        HumanNowPoint[t] = 54;
                    }
                }
                else if (HumanNowPoint[t] == 11 || HumanNowPoint[t] == 12)
                {
                    // 11 and 12 share one rule. 4 is a direct neighbour, goals 3, 5 and 6 go by
                    // 51, and any other goal goes by 58.
                    if (a == 4)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else if (a == 3 || a == 5 || a == 6)
                    {
                        HumanNowPoint[t] = 51;
                    }
                    else
                    {
                        HumanNowPoint[t] = 58;
                    }
                }
                else if (HumanNowPoint[t] == 15)
                {
                    // 15 has a single exit in this layout: every goal leaves through 66.
                    HumanNowPoint[t] = 66;
                }
                else if (HumanNowPoint[t] == 50)
                {
                    // From 50, 2 is a direct neighbour. Goals 0, 1 and 10 go by 54 and goal 15 by
                    // 66, while goals not named here fall to 58.
                    if (a == 2)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else if (a == 0 || a == 10 || a == 1)
                    {
                        HumanNowPoint[t] = 54;
                    }
                    else if (a == POINT_DOOR)
                    {
                        // In layout 1 the step from 50 goes straight to POINT_DOOR without
                        // passing 66, and the entering bubble belongs to this hop.
                        if (HumanSyurui[t] == 0)
                        {
                            CallFuki(t, 17 + Rndm(4), 40, 1, 0);
                        }
                        HumanNowPoint[t] = POINT_DOOR;
                    }
                    else if (a == 15)
                    {
                        HumanNowPoint[t] = 66;
                    }
                    else
                    {
                        HumanNowPoint[t] = 58;
                    }
                }
                else if (HumanNowPoint[t] == 51)
                {
                    // 51 links to 4, 6, 11 and 12. Goals 3 and 5 go by 60, and goals 0, 1, 2, 10,
                    // 15 and POINT_DOOR go by 58. Any other goal goes by 50.
                    if (a == 4 || a == 6 || a == 11 || a == 12)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else if (a == 3 || a == 5)
                    {
                        HumanNowPoint[t] = 60;
                    }
                    else if (a == 2 || a == 1 || a == 0 || a == 10 || a == 15 || a == POINT_DOOR)
                    {
                        HumanNowPoint[t] = 58;
                    }
                    else
                    {
                        HumanNowPoint[t] = 50;
                    }
                }
                else if (HumanNowPoint[t] == 52)
                {
                    // 52 links to 3 and 5. Goals 4, 6, 11, 12 and POINT_DOOR go by 60, and the
                    // rest go by 53.
                    if (a == 3 || a == 5)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else if (a == 4 || a == 6 || a == 11 || a == 12 || a == POINT_DOOR)
                    {
                        HumanNowPoint[t] = 60;
                    }
                    else
                    {
                        HumanNowPoint[t] = 53;
                    }
                }
                else if (HumanNowPoint[t] == 53)
                {
                    // 53 links to 1 and 10. Goals 3, 4, 5 and 6 go by 57, and every other goal
                    // goes by 54.
                    if (a == 1 || a == 10)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else if (a == 3 || a == 4 || a == 5 || a == 6)
                    {
                        HumanNowPoint[t] = 57;
                    }
                    else
                    {
                        HumanNowPoint[t] = 54;
                    }
                }
                else if (HumanNowPoint[t] == 54)
                {
                    // 54 is a crossing in layout 1. It links to 1, 2 and 10, sends 0 by 55, 3 and
                    // 5 by 53, and 15 and POINT_DOOR by 50. Unlisted goals go by 61; for example,
                    // toward 4 the route runs 54 → 61 → 58 → 56 → 4.
                    if (a == 1 || a == 2 || a == 10)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else if (a == 0)
                    {
                        HumanNowPoint[t] = 55;
                    }
                    else if (a == 3 || a == 5)
                    {
                        HumanNowPoint[t] = 53;
                    }
                    else if (a == 15 || a == POINT_DOOR)
                    {
                        HumanNowPoint[t] = 50;
                    }
                    else
                    {
                        HumanNowPoint[t] = 61;
                    }
                }
                else if (HumanNowPoint[t] == 55)
                {
                    // 55 links only to 0; every other goal returns to 54.
                    if (a == 0)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else
                    {
                        HumanNowPoint[t] = 54;
                    }
                }
                else if (HumanNowPoint[t] == 56)
                {
                    // 56 links to 4 and 6 and sends 3 and 5 by 60. Every other goal goes by 58,
                    // POINT_DOOR and 15 included.
                    if (a == 4 || a == 6)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else if (a == 3 || a == 5)
                    {
                        HumanNowPoint[t] = 60;
                    }
                    else if (a == 15 || a == POINT_DOOR)
                    {
                        HumanNowPoint[t] = 58;
                    }
                    else
                    {
                        HumanNowPoint[t] = 58;
                    }
                }
                else if (HumanNowPoint[t] == 57)
                {
                    // 57 links to 3 and 5. Goals 4, 6, 11, 12, 15 and POINT_DOOR go by 60, and the
                    // rest go by 53.
                    if (a == 3 || a == 5)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else if (a == 4 || a == 6 || a == 11 || a == 12 || a == POINT_DOOR || a == 15)
                    {
                        HumanNowPoint[t] = 60;
                    }
                    else
                    {
                        HumanNowPoint[t] = 53;
                    }
                }
                else if (HumanNowPoint[t] == 58)
                {
                    // 58 links to 11 and 12 and enters POINT_DOOR directly. Goals 0, 1 and 10 go
                    // by 61, goal 15 goes by 66, and goal 2 goes by 50. Goals 3, 5 and 6 go by 51,
                    // and any other goal goes by 56.
                    if (a == 11 || a == 12)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else if (a == 0 || a == 1 || a == 10)
                    {
                        HumanNowPoint[t] = 61;
                    }
                    else if (a == POINT_DOOR)
                    {
                        // Reaching POINT_DOOR from 58 shows no entering bubble, unlike the
                        // hop from 50.
                        HumanNowPoint[t] = POINT_DOOR;
                    }
                    else if (a == 15)
                    {
                        HumanNowPoint[t] = 66;
                    }
                    else if (a == 2 || a == 15 || a == POINT_DOOR)
                    {
                        HumanNowPoint[t] = 50;
                    }
                    else if (a == 3 || a == 5 || a == 6)
                    {
                        HumanNowPoint[t] = 51;
                    }
                    else
                    {
                        HumanNowPoint[t] = 56;
                    }
                }
                else if (HumanNowPoint[t] == 59)
                {
                    // From 59, goals 0, 1, 2 and 10 go by 61, and any other goal goes by 50. No
                    // goal is a direct neighbour of 59 in this table.
                    if (a == 1 || a == 2 || a == 0 || a == 10)
                    {
                        HumanNowPoint[t] = 61;
                    }
                    else
                    {
                        HumanNowPoint[t] = 50;
                    }
                }
                else if (HumanNowPoint[t] == 60)
                {
                    // 60 links to every goal from 3 to 6. Goals 0, 1 and 10 go by 57, and the rest
                    // go by 51.
                    if (a >= 3 && a <= 6)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else if (a == 0 || a == 1 || a == 10)
                    {
                        HumanNowPoint[t] = 57;
                    }
                    else
                    {
                        HumanNowPoint[t] = 51;
                    }
                }
                else if (HumanNowPoint[t] == 61)
                {
                    // 61 links to 2. Goals 15 and POINT_DOOR go by 50, and goals 4, 6, 11 and 12
                    // go by 58. Any other goal goes by 54.
                    if (a == 2)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else if (a == 15 || a == POINT_DOOR)
                    {
                        HumanNowPoint[t] = 50;
                    }
                    else if (a == 4 || a == 6 || a == 11 || a == 12)
                    {
                        HumanNowPoint[t] = 58;
                    }
                    else
                    {
                        HumanNowPoint[t] = 54;
                    }
                }
                else if (HumanNowPoint[t] == 66)
                {
                    // In layout 1, 66 is a direct neighbour of both 15 and POINT_DOOR.
                    if (a == 15 || a == POINT_DOOR)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else
                    {
                        // In layout 1, 66 returns to 50 for any goal other than 15 and
                        // POINT_DOOR.
                        HumanNowPoint[t] = 50;
                    }
                }
                else if (HumanNowPoint[t] == POINT_DOOR)
                {
                    // In layout 1 the leaving bubble is shown on the hop out of POINT_DOOR
                    // itself, on each of the three exits (66, 58, 50). Goals 7, 8, 12 and 101 keep
                    // the worker at POINT_DOOR.
                    if (a != 7 && a != 8 && a != 12 && a != 101)
                    {
                        // The exits differ only in the next waypoint. Goal 15 leaves by 66, goals
                        // 3, 4, 5, 6 and 11 leave by 58, and every other goal that passes the
                        // check above leaves by 50.
                        if (a == 15)
                        {
                            if (HumanSyurui[t] == 0)
                            {
                                CallFuki(t, 0, 40, 1, 0);
                            }
                            HumanNowPoint[t] = 66;
                        }
                        else if (a == 3 || a == 4 || a == 5 || a == 6 || a == 11)
                        {
                            if (HumanSyurui[t] == 0)
                            {
                                CallFuki(t, 0, 40, 1, 0);
                            }
                            HumanNowPoint[t] = 58;
                        }
                        else
                        {
                            if (HumanSyurui[t] == 0)
                            {
                                CallFuki(t, 0, 40, 1, 0);
                            }
                            HumanNowPoint[t] = 50;
                        }
                    }
                }
            }
            else if (KaishaOffice == 2)
            {
                // Layout 2 has its own links between the same numbers. The worker leaves 0 through
                // 59, which links back to 0 or passes any other goal to 58. Example toward 3: 0 →
                // 59, then 59 → 58, then 58 → 3.
                if (HumanNowPoint[t] == 0)
                {
                    if (a == 0)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else
                    {
                        HumanNowPoint[t] = 59;
                    }
                }
                else if (HumanNowPoint[t] == 1)
                {
                    // 1 has no direct link to a goal here. A goal of 2, 4, 15, POINT_DOOR or the
                    // value 50 goes by 50, and anything else goes by 57.
                    if (a == 50 || a == 2 || a == 4 || a == 15 || a == POINT_DOOR)
                    {
                        HumanNowPoint[t] = 50;
                    }
                    else
                    {
                        HumanNowPoint[t] = 57;
                    }
                }
                else if (HumanNowPoint[t] == 2)
                {
                    // From 2, goals 4, 6, 8, 11, 12, 15, POINT_DOOR and the value 51 go by 51. All
                    // other goals go by 50. Example toward 0: 2 → 50 → 57 → 58 → 59 → 0.
                    if (a == 51 || a == 4 || a == 6 || a == 8 || a == 11 || a == 12 || a == 15 || a == POINT_DOOR)
                    {
                        HumanNowPoint[t] = 51;
                    }
                    else
                    {
                        HumanNowPoint[t] = 50;
                    }
                }
                else if (HumanNowPoint[t] == 3)
                {
                    // 3 links to 5 and 6. Goal 0 goes by 58, goals 2, 4, 11 and 12 go by 60, and
                    // goals 7 and 8 go by 64. Goals 1 and 10 go by 63, goals 15 and POINT_DOOR go
                    // by 52, and the rest go by 56.
                    if (a == 5 || a == 6)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else if (a == 0)
                    {
                        HumanNowPoint[t] = 58;
                    }
                    else if (a == 4 || a == 2 || a == 11 || a == 12)
                    {
                        HumanNowPoint[t] = 60;
                    }
                    else if (a == 7 || a == 8)
                    {
                        HumanNowPoint[t] = 64;
                    }
                    else if (a == 1 || a == 10)
                    {
                        HumanNowPoint[t] = 63;
                    }
                    else if (a == 15 || a == POINT_DOOR)
                    {
                        HumanNowPoint[t] = 52;
                    }
                    else
                    {
                        HumanNowPoint[t] = 56;
                    }
                }
                else if (HumanNowPoint[t] == 4)
                {
                    // 4 links to 5 and 6. Goals 1 and 2 go by 62, goals 8, 11 and 12 go by 61, and
                    // goals 15 and POINT_DOOR go by 52. Everything else goes by 60.
                    if (a == 5 || a == 6)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else if (a == 1 || a == 2)
                    {
                        HumanNowPoint[t] = 62;
                    }
                    else if (a == 8 || a == 11 || a == 12)
                    {
                        HumanNowPoint[t] = 61;
                    }
                    else if (a == 15 || a == POINT_DOOR)
                    {
                        HumanNowPoint[t] = 52;
                    }
                    else
                    {
                        HumanNowPoint[t] = 60;
                    }
                }
                else if (HumanNowPoint[t] == 5)
                {
                    // 5 links to 3 and 4. Goals 1 and 10 go by 63 and goal 2 by 62. Goals 7, 8 and
                    // 33 go by 64, goal 31 by 58, and goals 6, 11 and 12 by 60. Goals 15 and
                    // POINT_DOOR go by 52, and the rest go by 56.
                    if (a == 3 || a == 4)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else if (a == 1 || a == 10)
                    {
                        HumanNowPoint[t] = 63;
                    }
                    else if (a == 2)
                    {
                        HumanNowPoint[t] = 62;
                    }
                    else if (a == 33)
                    {
                        HumanNowPoint[t] = 64;
                    }
                    else if (a == 31)
                    {
                        HumanNowPoint[t] = 58;
                    }
                    else if (a == 6 || a == 11 || a == 12)
                    {
                        HumanNowPoint[t] = 60;
                    }
                    else if (a == 7 || a == 8)
                    {
                        HumanNowPoint[t] = 64;
                    }
                    else if (a == 2 || a == 15 || a == POINT_DOOR)
                    {
                        HumanNowPoint[t] = 52;
                    }
                    else
                    {
                        HumanNowPoint[t] = 56;
                    }
                }
                else if (HumanNowPoint[t] == 6)
                {
                    // 6 links to 3 and 4. Goal 5 goes by 60, goals 8, 11 and 12 go by 61, goals 2,
                    // 15 and POINT_DOOR go by 52, and goal 10 goes by 63. The rest go by 56.
                    if (a == 3 || a == 4)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else if (a == 5)
                    {
                        HumanNowPoint[t] = 60;
                    }
                    else if (a == 8 || a == 11 || a == 12)
                    {
                        HumanNowPoint[t] = 61;
                    }
                    else if (a == 2 || a == 15 || a == POINT_DOOR)
                    {
                        HumanNowPoint[t] = 52;
                    }
                    else if (a == 10)
                    {
                        HumanNowPoint[t] = 63;
                    }
                    else
                    {
                        HumanNowPoint[t] = 56;
                    }
                }
                else if (HumanNowPoint[t] == 7)
                {
                    // 7 reaches goals only through 54 or 55. Example toward 4: 7 → 54, then 54 →
                    // 53, then 53 → 52, then 52 → 4.
                    if (a == 54 || a == 2 || a == 4 || a == 6 || a == 8 || a == 11 || a == 12 || a == 15 || a == POINT_DOOR)
                    {
                        HumanNowPoint[t] = 54;
                    }
                    else
                    {
                        HumanNowPoint[t] = 55;
                    }
                }
                else if (HumanNowPoint[t] == 8)
                {
                    // 8 leaves by 53 for goals 2, 4, 6, 11, 12, 15, POINT_DOOR and the value 53,
                    // and by 54 otherwise. Example toward 11: 8 → 53, then 53 → 61, then 61 → 11.
                    if (a == 53 || a == 2 || a == 4 || a == 6 || a == 11 || a == 12 || a == 15 || a == POINT_DOOR)
                    {
                        HumanNowPoint[t] = 53;
                    }
                    else
                    {
                        HumanNowPoint[t] = 54;
                    }
                }
                else if (HumanNowPoint[t] == 10)
                {
                    // 10 has no direct link to a goal here. Goals 1 and 2 go by 57, goal 0 by 58,
                    // and the rest by 63. Example toward 7: 10 → 63 → 56 → 55 → 7.
                    if (a == 1 || a == 2)
                    {
                        HumanNowPoint[t] = 57;
                    }
                    else if (a == 0)
                    {
                        HumanNowPoint[t] = 58;
                    }
                    else
                    {
                        HumanNowPoint[t] = 63;
                    }
                }
                else if (HumanNowPoint[t] == 11 || HumanNowPoint[t] == 12)
                {
                    // In layout 2, 11 and 12 have a single exit, 61, for every goal; 61 then links
                    // directly back to 11 and 12.
                    HumanNowPoint[t] = 61;
                }
                else if (HumanNowPoint[t] == 15)
                {
                    // As in layout 1, 15 leaves only through 66 in layout 2.
                    HumanNowPoint[t] = 66;
                }
                else if (HumanNowPoint[t] == 50)
                {
                    // 50 links to 1 and 2. Goals 4, 11, 12, 15 and POINT_DOOR go by 51, and the
                    // rest go by 57.
                    if (a == 1 || a == 2)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else if (a == 4 || a == 11 || a == 12 || a == 15 || a == POINT_DOOR)
                    {
                        HumanNowPoint[t] = 51;
                    }
                    else
                    {
                        HumanNowPoint[t] = 57;
                    }
                }
                else if (HumanNowPoint[t] == 51)
                {
                    // 51 links to 2, and goals 4, 11 and 12 go by 62. Goal 1 and any goal from 30
                    // to 49 head back by 50, and the rest go on to 52.
                    if (a == 2)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else if (a == 4 || a == 11 || a == 12)
                    {
                        HumanNowPoint[t] = 62;
                    }
                    else if (a == 1 || (a >= 30 && a <= 49))
                    {
                        HumanNowPoint[t] = 50;
                    }
                    else
                    {
                        HumanNowPoint[t] = 52;
                    }
                }
                else if (HumanNowPoint[t] == 52)
                {
                    // 52 is the busiest waypoint in layout 2, with direct links to 3, 4, 5, 6 and
                    // POINT_DOOR. Goal 0 and any goal from 30 to 49 go by 56. Goals 7 and 8 go by
                    // 53, goal 10 goes by 60, and goals 11 and 12 go by 61.
                    if (a == 3 || a == 4 || a == 5 || a == 6)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else if (a == 0 || (a >= 30 && a <= 49))
                    {
                        HumanNowPoint[t] = 56;
                    }
                    else if (a >= 7 && a <= 8)
                    {
                        HumanNowPoint[t] = 53;
                    }
                    else if (a == 10)
                    {
                        HumanNowPoint[t] = 60;
                    }
                    else if (a == 11 || a == 12)
                    {
                        HumanNowPoint[t] = 61;
                    }
                    else if (a == 15)
                    {
                        HumanNowPoint[t] = 66;
                    }
                    else if (a == POINT_DOOR)
                    {
                        // Layout 2 enters POINT_DOOR directly from 52, with the entering
                        // bubble on this hop. Example from point 3: 3 → 52, then 52 →
                        // POINT_DOOR with the bubble. Leaving toward 3 runs POINT_DOOR →
                        // 52 with the bubble, then 52 → 3.
                        if (HumanSyurui[t] == 0)
                        {
                            CallFuki(t, 17 + Rndm(4), 40, 1, 0);
                        }
                        HumanNowPoint[t] = POINT_DOOR;
                    }
                    else
                    {
                        HumanNowPoint[t] = 51;
                    }
                }
                else if (HumanNowPoint[t] == 53)
                {
                    // 53 links to 8. Goals 6, 10, 11 and 12 go by 61. Goals 1 to 5, 15 and
                    // POINT_DOOR go by 52, and the rest go by 54.
                    if (a == 8)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else if (a == 6 || a == 10 || a == 11 || a == 12)
                    {
                        HumanNowPoint[t] = 61;
                    }
                    else if (a == 15 || a == POINT_DOOR || (a >= 1 && a <= 5))
                    {
                        HumanNowPoint[t] = 52;
                    }
                    else
                    {
                        HumanNowPoint[t] = 54;
                    }
                }
                else if (HumanNowPoint[t] == 54)
                {
                    // 54 links to 7 and 8. Goals 2, 4, 6, 11, 12, 15 and POINT_DOOR go by 53, and
                    // all others go by 55.
                    if (a == 7 || a == 8)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else if (a == 2 || a == 4 || a == 6 || a == 8 || a == 11 || a == 12 || a == 15 || a == POINT_DOOR)
                    {
                        HumanNowPoint[t] = 53;
                    }
                    else
                    {
                        HumanNowPoint[t] = 55;
                    }
                }
                else if (HumanNowPoint[t] == 55)
                {
                    // 55 links to 7. Goals 3 and 5 go by 64, and goals 8, 11, 12, 15 and
                    // POINT_DOOR go by 54. The rest go by 56.
                    if (a == 7)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else if (a == 3 || a == 5)
                    {
                        HumanNowPoint[t] = 64;
                    }
                    else if (a == 8 || a == 11 || a == 12 || a == 15 || a == POINT_DOOR)
                    {
                        HumanNowPoint[t] = 54;
                    }
                    else
                    {
                        HumanNowPoint[t] = 56;
                    }
                }
                else if (HumanNowPoint[t] == 56)
                {
                    // 56 links to 3, 5, 6 and 10. Goals 4, 11 and 12 go by 60, goal 0 goes by 58,
                    // goals 1 and 2 go by 57, and goals 7 and 8 go by 55. Any other goal goes by
                    // 52.
                    if (a == 3 || a == 5 || a == 6 || a == 10)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else if (a == 4 || a == 11 || a == 12)
                    {
                        HumanNowPoint[t] = 60;
                    }
                    else if (a == 0)
                    {
                        HumanNowPoint[t] = 58;
                    }
                    else if (a == 1 || a == 2)
                    {
                        HumanNowPoint[t] = 57;
                    }
                    else if (a == 7 || a == 8)
                    {
                        HumanNowPoint[t] = 55;
                    }
                    else
                    {
                        HumanNowPoint[t] = 52;
                    }
                }
                else if (HumanNowPoint[t] == 57)
                {
                    // 57 links to 1 and 10. Goals 3, 6, 11 and 12 go by 63, goal 0 by 58, goal 2
                    // by 50, and the rest by 56. Example from 1 to 6: 1 → 57, 57 → 63, 63 → 60,
                    // then 60 → 6.
                    if (a == 1 || a == 10)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else if (a == 3 || a == 6 || a == 11 || a == 12)
                    {
                        HumanNowPoint[t] = 63;
                    }
                    else if (a == 0)
                    {
                        HumanNowPoint[t] = 58;
                    }
                    else if (a == 2)
                    {
                        HumanNowPoint[t] = 50;
                    }
                    else
                    {
                        HumanNowPoint[t] = 56;
                    }
                }
                else if (HumanNowPoint[t] == 58)
                {
                    // 58 links to 3 and 10. Goal 0 goes by 59, goals 1 and 2 go by 57, and goals
                    // 4, 6, 11 and 12 go by 60. Everything else goes by 56.
                    if (a == 3 || a == 10)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else if (a == 0)
                    {
                        HumanNowPoint[t] = 59;
                    }
                    else if (a == 1 || a == 2)
                    {
                        HumanNowPoint[t] = 57;
                    }
                    else if (a == 4 || a == 6 || a == 11 || a == 12)
                    {
                        HumanNowPoint[t] = 60;
                    }
                    else
                    {
                        HumanNowPoint[t] = 56;
                    }
                }
                else if (HumanNowPoint[t] == 59)
                {
                    // 59 links only to 0; every other goal goes back by 58.
                    if (a == 0)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else
                    {
                        HumanNowPoint[t] = 58;
                    }
                }
                else if (HumanNowPoint[t] == 60)
                {
                    // 60 links to every goal from 3 to 6. Goal 2 goes by 62, and goals 8, 15 and
                    // POINT_DOOR go by 52. Goal 0 goes by 58, goal 10 by 63, goals 11 and 12 by
                    // 61, and the rest by 56.
                    if (a >= 3 && a <= 6)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else if (a == 2)
                    {
                        HumanNowPoint[t] = 62;
                    }
                    else if (a == 8 || a == 15 || a == POINT_DOOR)
                    {
                        HumanNowPoint[t] = 52;
                    }
                    else if (a == 0)
                    {
                        HumanNowPoint[t] = 58;
                    }
                    else if (a == 10)
                    {
                        HumanNowPoint[t] = 63;
                    }
                    else if (a == 11 || a == 12)
                    {
                        HumanNowPoint[t] = 61;
                    }
                    else
                    {
                        HumanNowPoint[t] = 56;
                    }
                }
                else if (HumanNowPoint[t] == 61)
                {
                    // 61 links to 6, 11 and 12. Goals 7 and 8 go by 53, goal 10 goes by 60, and
                    // the rest go by 52.
                    if (a == 6 || a == 11 || a == 12)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else if (a == 7 || a == 8)
                    {
                        HumanNowPoint[t] = 53;
                    }
                    else if (a == 10)
                    {
                        HumanNowPoint[t] = 60;
                    }
                    else
                    {
                        HumanNowPoint[t] = 52;
                    }
                }
                else if (HumanNowPoint[t] == 62)
                {
                    // 62 links to 4. Goals 1 and 2 go by 51, goals 11 and 12 go by 61, and the
                    // rest go by 52.
                    if (a == 4)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else if (a == 1 || a == 2)
                    {
                        HumanNowPoint[t] = 51;
                    }
                    else if (a == 11 || a == 12)
                    {
                        HumanNowPoint[t] = 61;
                    }
                    else
                    {
                        HumanNowPoint[t] = 52;
                    }
                }
                else if (HumanNowPoint[t] == 63)
                {
                    // 63 links to 3 and 10. Goals 1 and 2 go by 57, goals 4, 6, 11 and 12 go by
                    // 60, and the rest go by 56.
                    if (a == 3 || a == 10)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else if (a == 1 || a == 2)
                    {
                        HumanNowPoint[t] = 57;
                    }
                    else if (a == 4 || a == 6 || a == 11 || a == 12)
                    {
                        HumanNowPoint[t] = 60;
                    }
                    else
                    {
                        HumanNowPoint[t] = 56;
                    }
                }
                else if (HumanNowPoint[t] == 64)
                {
                    // 64 links to 3 and 5. Goals 7 and 8 go by 55, and the rest go by 56.
                    if (a == 3 || a == 5)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else if (a == 7 || a == 8)
                    {
                        HumanNowPoint[t] = 55;
                    }
                    else
                    {
                        HumanNowPoint[t] = 56;
                    }
                }
                else if (HumanNowPoint[t] == 65)
                {
                    // 65 has no direct link to a goal. Goals 7 and 8 go by 55, and every other
                    // goal goes by 64.
                    if (a == 7 || a == 8)
                    {
                        HumanNowPoint[t] = 55;
                    }
                    else
                    {
                        HumanNowPoint[t] = 64;
                    }
                }
                else if (HumanNowPoint[t] == 66)
                {
                    // In layout 2, 66 links only to 15. Every other goal, POINT_DOOR included,
                    // goes by 52, which then enters POINT_DOOR directly.
                    if (a == 15)
                    {
                        HumanNowPoint[t] = a;
                    }
                    else
                    {
                        HumanNowPoint[t] = 52;
                    }
                }
                else if (HumanNowPoint[t] == POINT_DOOR)
                {
                    // In layout 2 only goal 101 keeps the worker at POINT_DOOR. Every other
                    // goal leaves with bubble 0 for HumanSyurui 0: through 66 for goals 15 and 66,
                    // and through 52 otherwise.
                    if (a != 101)
                    {
                        if (a == 15 || a == 66)
                        {
                            if (HumanSyurui[t] == 0)
                            {
                                CallFuki(t, 0, 40, 1, 0);
                            }
                            HumanNowPoint[t] = 66;
                        }
                        else
                        {
                            if (HumanSyurui[t] == 0)
                            {
                                CallFuki(t, 0, 40, 1, 0);
                            }
                            HumanNowPoint[t] = 52;
                        }
                    }
                }
            }
            // Runs after every branch, including the arrival branch and a waypoint left unchanged.
            // It uses mode 1, so only HumanPX/HumanPY move and the worker walks on from where it
            // stands. A waypoint that no branch changes, such as 8 in layout 1, or any waypoint
            // when KaishaOffice is not 0, 1 or 2, stays as it is and is simply re-aimed at.
            NextTarget(HumanNowPoint[t], t, 1);
        }

        /// <summary>
        /// 対象ポイントを設定。TargetX(TPos)、    TargetY(TPos)を参照し、
        /// HumanXと     HumanYまたは、
        /// HumanPXと     HumanPYを代入する。
        /// </summary>
        public void NextTarget(int TPos, int THumanIndex, int TMode)
        {
            // TMode 0 places the worker directly on the waypoint as well as aiming at it, so its
            // distance to the target becomes zero. Any other mode only changes the target. TPos
            // must be a valid index into TargetX and TargetY, including 101 and POINT_DOOR as
            // passed from NextPoint.
            if (TMode == 0)
            {
                // In mode 0 the worker's position is set to the waypoint itself, so the worker
                // appears there at once instead of walking to it.
                HumanX[THumanIndex] = TargetX[TPos];
                HumanY[THumanIndex] = TargetY[TPos];
            }
            // HumanPX/HumanPY is the point the arrival check in NextPoint measures against.
            // Setting it here is what lets a later NextPoint call judge whether the goal waypoint
            // has been reached.
            HumanPX[THumanIndex] = TargetX[TPos];
            HumanPY[THumanIndex] = TargetY[TPos];
        }
	}
}
