/*
 * Turns a 20-entry code into a new player profile, and runs a small shooter mini-game. decodeCode
 * reads the last entry as a position, uses the entry at that position as a subtraction offset, and
 * then turns other entries, taken in rotating order, into temporary cash, strength and unlock
 * levels. checkCodeValidation either flags the code or passes those values to changePlayerValues,
 * which clears every unlock and rebuilds it. The shooter keeps all its state in shared fields:
 * runExtraGame advances it one tick per call through title, ready, play, pause and game-over,
 * drawExtraGame draws whichever state flags are set, and nextWave and spawnExtraEnemies rebuild
 * the field between waves.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace punchTHATface
{
	

	public partial class Game1 : Microsoft.Xna.Framework.Game
	{
		/// <summary>
		/// Results go into the temp fields rather than a return value, so checkCodeValidation must
		/// run afterwards to apply them. The last entry must be a valid index into the code.
		/// Example with a marker of 4: the offset is entry 4, and loop passes 0 to 14 read entries
		/// 5 through 18 and then entry 0. Entries 1 to 4 and entry 19 never become values.
		/// </summary>
		public void decodeCode()
		{
			decodemarker = 0;
			decodeoffset = 0;
			decodecounter = 0;

			// Zeroing is needed because cash and strength are built with += and would otherwise
			// add to the previous decode.
			tempplayercash = 0; tempplayerstrength = 0;
			temphooks = 0; tempweapons = 0; tempitems = 0; tempequipped = 0;
			temppath = 0; tempother = 0;

			decodemarker = codemenuenteredcode [19];
			decodeitem = decodemarker;
			decodeoffset = codemenuenteredcode [decodemarker];
			// decodeitem is moved forward before each read and wraps from 18 back to 0, so index
			// 19 (the marker itself) is never decoded. Passes 15 to 19 match no case and only move
			// the index.
			for (int i = 0; i < 20; i++) {
				decodeitem++;
				if (decodeitem > 18) {
					decodeitem = 0;
				}
				decodednumber = 0;
				switch (i) {
				// Passes 0 to 5 build cash one decimal digit at a time, most significant first.
				// Digits 1,2,0,0,0,0 give 120000, and the largest possible value is 999999.
				case 0:
					decodeNumber (codemenuenteredcode [decodeitem]);
					tempplayercash += decodednumber * 100000;
					break;
				case 1:
					decodeNumber (codemenuenteredcode [decodeitem]);
					tempplayercash += decodednumber * 10000;
					break;
				case 2:
					decodeNumber (codemenuenteredcode [decodeitem]);
					tempplayercash += decodednumber * 1000;
					break;
				case 3:
					decodeNumber (codemenuenteredcode [decodeitem]);
					tempplayercash += decodednumber * 100;
					break;
				case 4:
					decodeNumber (codemenuenteredcode [decodeitem]);
					tempplayercash += decodednumber * 10;
					break;
				case 5:
					decodeNumber (codemenuenteredcode [decodeitem]);
					tempplayercash += decodednumber;
					break;
				// Passes 6, 7, 8, 12, 13 and 14 each hold a single digit, which
				// checkCodeValidation limits to a small range.
				case 6:
					decodeNumber (codemenuenteredcode [decodeitem]);
					tempweapons = decodednumber;
					break;
				case 7:
					decodeNumber (codemenuenteredcode [decodeitem]);
					temphooks = decodednumber;
					break;
				case 8:
					decodeNumber (codemenuenteredcode [decodeitem]);
					tempitems = decodednumber;
					break;
				// Passes 9 to 11 build strength as a three-digit number from 0 to 999.
				case 9:
					decodeNumber (codemenuenteredcode [decodeitem]);
					tempplayerstrength += decodednumber * 100;
					break;
				case 10:
					decodeNumber (codemenuenteredcode [decodeitem]);
					tempplayerstrength += decodednumber * 10;
					break;
				case 11:
					decodeNumber (codemenuenteredcode [decodeitem]);
					tempplayerstrength += decodednumber;
					break;
				case 12:
					decodeNumber (codemenuenteredcode [decodeitem]);
					tempequipped = decodednumber;
					break;
				case 13:
					decodeNumber (codemenuenteredcode [decodeitem]);
					temppath = decodednumber;
					break;
				case 14:
					decodeNumber (codemenuenteredcode [decodeitem]);
					tempother = decodednumber;
					break;
				}
			}
		}

		/// <summary>
		/// Writes the result to decodednumber, subtracting the offset modulo 10 with a single wrap.
		/// Example: input 3 with offset 7 gives -4, then 6. The wrap keeps the result within 0..9
		/// only if both input and offset are single digits.
		/// </summary>
		public void decodeNumber (int inputnumber)
		{
			decodednumber = inputnumber - decodeoffset;
			if (decodednumber < 0) {
				decodednumber += 10;
			}
		}

		/// <summary>
		/// Shows the decoded temp values at fixed positions; tempother is not displayed.
		/// </summary>
		public void drawDebug ()
		{
			spriteBatch.DrawString (gamefont, "temp money " + tempplayercash.ToString (), new Vector2(400, 170), shiftingcolor);
			spriteBatch.DrawString (gamefont, "tempstr " + tempplayerstrength.ToString (), new Vector2(400, 200), shiftingcolor);
			spriteBatch.DrawString (gamefont, "temp weapon " + tempweapons.ToString (), new Vector2(400, 230), shiftingcolor);
			spriteBatch.DrawString (gamefont, "temp hook " + temphooks.ToString (), new Vector2(400, 260), shiftingcolor);
			spriteBatch.DrawString (gamefont, "temp item " + tempitems.ToString (), new Vector2(400, 290), shiftingcolor);
			spriteBatch.DrawString (gamefont, "temp equip  " + tempequipped.ToString (), new Vector2(400, 320), shiftingcolor);
			spriteBatch.DrawString (gamefont, "temp path " + temppath.ToString (), new Vector2(400, 350), shiftingcolor);
		}

		/// <summary>
		/// Upper limits are weapons 5, hooks 3, items 1, equipped 5, path 3 and other 3. Cash and
		/// strength have no range check outside trial mode. This method only ever sets codeinvalid
		/// to true and never clears it.
		/// </summary>
		public void checkCodeValidation ()
		{
			if (tempweapons > 5 || temphooks > 3 || tempitems > 1 || tempequipped > 5 || temppath > 3 || tempother > 3 ){ codeinvalid = true;
			} 
			else if( (tempweapons > 2 || tempplayercash> 20000) && Microsoft.Xna.Framework.GamerServices.Guide.IsTrialMode == true){codeinvalid = true;
			}			else{ changePlayerValues ();}
		}

		/// <summary>
		/// Clears everything first, so a code replaces earlier progress instead of adding to it. It
		/// then sets counters to their base values and applies each decoded level. The refresh
		/// calls at the end need the new flags and equipmenuchoice to be set already.
		/// </summary>
		public void changePlayerValues()
		{
			lockPlayerAchieveablesAndWeapons ();
			achievementsunlocked = 0;
			weaponsunlocked = 1;
			pathsunlocked = 1;
			shopmenuitemcount = 4;
			totalplayercash = tempplayercash;
			playerstrength = tempplayerstrength;
			shopmenuchoice = 1;
			fightselectionchoice = 0;
			fighttext2 = "             LOCKED" + "\r\n" + "(purchase from store)";
			// The loop runs for i from 0 to tempweapons inclusive, so the unlocks add up. Example:
			// tempweapons 3 unlocks shop items 1, 5 and 6 with achievements 1 to 3, gives
			// weaponsunlocked 4, and takes shopmenuitemcount from 4 to 4+1+2+2 = 9. Case 0 adds
			// nothing.
			for(int i = 0; i < tempweapons +1; i++ ){
				switch(i){
				case 0: break; 
				case 1:
					shopitem1purchased = true;
					achieveable1unlocked = true;
					achievementsunlocked += 1;
					weaponsunlocked += 1;
					shopmenuitemcount += 1;
					break;
				case 2:
					shopitem5purchased = true;
					achieveable2unlocked = true;
					achievementsunlocked += 1;
					weaponsunlocked += 1;
					shopmenuitemcount += 2;
					break;
				case 3:
					shopitem6purchased = true;
					achieveable3unlocked = true;
					achievementsunlocked += 1;
					weaponsunlocked += 1;
					shopmenuitemcount += 2;
					break;
				case 4:
					shopitem9purchased = true;
					achieveable5unlocked = true;
					achievementsunlocked += 1;
					weaponsunlocked += 1;
					shopmenuitemcount += 1;
					break;
				case 5:
					shopitem10purchased = true;
					achieveable6unlocked = true;
					achievementsunlocked += 1;
					weaponsunlocked += 1;
					break;
				}
			}

			// Hook levels choose one branch: 3 unlocks both special attacks plus achievement 4, 2
			// unlocks only attack 2, and 1 unlocks only attack 1. Level 2 alone does not grant the
			// achievement.
			if (temphooks > 2) {
				shopitem2purchased = true;
				shopitem3purchased = true;
				achieveable4unlocked = true;
				achievementsunlocked += 1;
				specialmeter = true;
				specialattack1 = true;
				specialmeter1 = true;
				specialattack2 = true;
				specialmeter2 = true;
			} else if (temphooks > 1) {
				shopitem3purchased = true;
				specialmeter = true;
				specialattack2 = true;
				specialmeter2 = true;
			} else if (temphooks > 0)
			{
				shopitem2purchased = true;
				specialmeter = true;
				specialattack1 = true;
				specialmeter1 = true;
			}

			// An item level of 1 also opens an extra path and replaces the LOCKED fight text set
			// above.
			if (tempitems == 1) {
				shopitem7purchased = true;
				achieveable8unlocked = true;
				achievementsunlocked += 1;
				bropack1 = true;
				pathsunlocked += 1;
				fighttext2 = "       Class A Brawl";

			}
			// Path levels add achievements 7, then 9, then 11. Only levels 2 and 3 raise
			// pathsunlocked, so level 1 gives an achievement with no extra path.
			if (temppath > 2) {
				achieveable11unlocked = true;
				achieveable9unlocked = true;
				achieveable7unlocked = true;
				achievementsunlocked += 3;
				pathsunlocked += 1;
			} else if (temppath > 1) {
				achieveable9unlocked = true;
				achieveable7unlocked = true;
				achievementsunlocked += 2;
				pathsunlocked += 1;
			} else if (temppath > 0) {
				achieveable7unlocked = true;
				achievementsunlocked += 1;
			}

			// Level 3 is the only level that sets extragame and completedthegame. Levels 2 and 1
			// each grant a single achievement.
			if (tempother > 2) {
				achieveable10unlocked = true;
				achieveable12unlocked = true;
				extragame = true;
				completedthegame = true;
				achievementsunlocked += 2;
			} else if (tempother > 1) {
				achieveable12unlocked = true;
				achievementsunlocked += 1;
			} else if (tempother > 0) {
				achieveable10unlocked = true;
				achievementsunlocked += 1;
			}
			equipmenuchoice = tempequipped;
			switchWeapon ();
			changeEquipImage ();
			changeShopImage ();
		}

		/// <summary>
		/// Resets the 12 achievement flags, the 10 shop item flags, the special attack and meter
		/// flags, and bropack1. It does not touch the counters; changePlayerValues resets those
		/// itself.
		/// </summary>
		public void lockPlayerAchieveablesAndWeapons()
		{
			achieveable1unlocked = false;
			achieveable2unlocked = false;
			achieveable3unlocked = false;
			achieveable4unlocked = false;
			achieveable5unlocked = false;
			achieveable6unlocked = false;
			achieveable7unlocked = false;
			achieveable8unlocked = false;
			achieveable9unlocked = false;
			achieveable10unlocked = false;
			achieveable11unlocked = false;
			achieveable12unlocked = false;

			shopitem1purchased = false;
			shopitem2purchased = false;
			shopitem3purchased = false;
			shopitem4purchased = false;
			shopitem5purchased = false;
			shopitem6purchased = false;
			shopitem7purchased = false;
			shopitem8purchased = false;
			shopitem9purchased = false;
			shopitem10purchased = false;
			specialmeter = false;
			specialattack1 = false;
			specialmeter1 = false;
			specialattack2 = false;
			specialmeter2 = false;
			bropack1 = false;
		}

		public void runExtraGame()
		{
			// A press counts only on the frame A goes from released (oldpad1) to pressed, and only
			// while justpressed is false. Starting sets wave 1, score 0 and 2 lives. Setting
			// justpressed here also keeps the fire block below from acting on the same press.
			if (pad1.Buttons.A == ButtonState.Pressed) {
				if (oldpad1.Buttons.A == ButtonState.Released) {
					if (justpressed == false) {
						if (egtitlescreen == true) {
							justpressed = true;
							egtitlescreen = false;
							egreadyscreen = true;
							egwavenumber = 1;
							egplayerscore = 0;
							egplayerlives = 2;
							GNDnextstage.Play ();
						}
					}
				}
			}
			if (pad1.Buttons.A == ButtonState.Pressed) {
				if (oldpad1.Buttons.A == ButtonState.Released) {
					if (justpressed == false) {
						if (eggameon == true) {
							// At most two player bullets can be in flight at once. egplayershot
							// goes down again when a bullet leaves the screen or hits an enemy.
							if (egplayershot < 2) {
								if (eggamepaused == false) {
									justpressed = true;
									egplayershot += 1;
									egbullet = new Enemies (egbulletimage, egenemyexplosion1, egenemyexplosion2, egenemyexplosion3, egenemyexplosion4);
									egbullet.locationX = egplayerscreenlocationX + 15;
									egbullet.locationY = egplayerscreenlocationY + 7;
									egbullet.type = 2;
									egbulletlist.Add (egbullet);
									GNDshooting.Play ();
								}
							}
						}
					}
				}
			}


			// Holding B drains the shield by 1 per call while it is available. Releasing B
			// recharges it by 1 per call up to 100. A crushed shield neither drains nor recharges
			// until it recovers.
			if ((pad1.Buttons.B == ButtonState.Pressed) && (eggameon == true) && (egplayershieldavailable == true) && (egplayershieldcrushed == false)) {
				egplayershieldactive = true;
				egplayershieldpower -= 1;
			}
			if ((pad1.Buttons.B == ButtonState.Released) && (eggameon == true) && (egplayershieldcrushed == false)) {
				egplayershieldactive = false;
				if (egplayershieldpower < 100) {
					egplayershieldpower += 1;
				}
			}
			// The ship moves only along Y, 4 per call, kept roughly between 20 and 620. It cannot
			// move while paused or while the shield is up.
			if (pad1.DPad.Left == ButtonState.Pressed || pad1.DPad.Up == ButtonState.Pressed) {
				if (egplayerscreenlocationY > 20 && eggameon == true) {
					if ((eggamepaused == false) && (egplayershieldactive == false)) {
						egplayerscreenlocationY -= 4;
					}
				}
			}
			if (pad1.DPad.Right == ButtonState.Pressed || pad1.DPad.Down == ButtonState.Pressed) {
				if (egplayerscreenlocationY < 620 && eggameon == true) {
					if ((eggamepaused == false) && (egplayershieldactive == false)) {
						egplayerscreenlocationY += 4;
					}
				}
			}
			// The ready screen lasts 91 calls before the formation is spawned and play starts.
			if (egreadyscreen == true) {
				egreadytimer += 1;
				if (egreadytimer > 90) {
					spawnExtraEnemies ();
					egreadytimer = 0;
					egreadyscreen = false;
					eggameon = true;
				}
			}
			if (eggameon == true) {
				if (eggamepaused == false) {
					// The formation steps only when the shift counter passes egenemyshift, so a
					// smaller egenemyshift makes it move faster. Each step moves type-1 enemies 10
					// in the current direction (2 adds to Y, 8 subtracts).
					if (egenemyshiftcounter > egenemyshift) {
						egenemyshiftcounter = 0;
						GNDenemymove.Play ();
						if (egenemylist.Count () > 0) {
							for (int i = 0; i < egenemylist.Count (); i++) {
								if (egenemylist [i].type == 1) {
									if (egenemydirection == 2) {
										egenemylist [i].locationY += 10;
										if (egenemylist [i].locationY > 620) {
											egshiftdownflag = true;
										}
									} else if (egenemydirection == 8) {
										egenemylist [i].locationY -= 10;
										if (egenemylist [i].locationY < 20) {
											egshiftdownflag = true;
										}
									}
								}
							}
							// If any enemy crossed a Y edge, the whole formation moves 20 toward
							// lower X and the direction flips. The flag is cleared so the next
							// step starts fresh.
							if (egshiftdownflag == true) {
								for (int i = 0; i < egenemylist.Count (); i++) {
									if (egenemylist [i].type == 1) {
										egenemylist [i].locationX -= 20;
									}
								}
								if (egenemydirection == 2) {
									egenemydirection = 8;
								} else if (egenemydirection == 8) {
									egenemydirection = 2;
								}
								egshiftdownflag = false;
							}
							// Removes at most one type-4 enemy per formation step.
							for (int i = 0; i < egenemylist.Count (); i++) {
								if (egenemylist [i].type == 4) {
									egenemylist.Remove (egenemylist [i]);
									break;
								}
							}
						}
					}

					if (egenemylist.Count () > 0) {
						// The loop stops after one removal, so remaining enemies are not updated
						// until the next call. That also avoids skipping the element that slides
						// into the removed slot. Touching the player pauses the game, which costs
						// a life once the pause ends.
						for (int i = 0; i < egenemylist.Count (); i++) {
							egenemylist [i].Update ();
							if (egenemylist [i].locationY > 1000) {
								egenemylist.Remove (egenemylist [i]);
								break;
							} else if (egenemylist [i].hitbox.Intersects (egplayerbounds) == true) {
								egenemylist.Remove (egenemylist [i]);
								eggamepaused = true;
								GNDshipdeath.Play ();
								break;
							}
						}
					}

					// Each bullet moves 10 toward higher X per call and frees its shot slot when
					// it passes 1281.
					if (egbulletlist.Count () > 0) {
						for (int i = 0; i < egbulletlist.Count (); i++) {
							egbulletlist [i].Update ();
							egbulletlist [i].locationX += 10;
							if (egbulletlist [i].locationX > 1281) {
								egplayershot -= 1;
								egbulletlist.Remove (egbulletlist [i]);
								break;
							}
							if (egenemylist.Count () > 0) {
								for (int j = 0; j < egenemylist.Count (); j++) {
									// A hit marks the enemy as type 3 instead of removing it. Type
									// 12 scores 1000 and any other type scores 50. Each hit also
									// counts toward the speed-up below.
									if (egbulletlist [i].hitbox.Intersects (egenemylist [j].hitbox)) {
										bool specialenemy = egenemylist [j].type == 12;
										egenemylist [j].type = 3;
										egenemydestroyed = true;
										egenemykillcounter += 1;
										if (specialenemy) {
											egplayerscore += 1000;
											GNDspecialenemydestroyed.Play ();
											break;
										} else {
											egplayerscore += 50;
											GNDenemydestroyed.Play ();
											break;
										}
									}
								}
							}
							// The bullet that hit is removed, and the outer loop stops so the
							// index stays valid.
							if (egenemydestroyed == true) {
								egbulletlist.Remove (egbulletlist [i]);
								egplayershot -= 1;
								egenemydestroyed = false;
								break;
							}
						}
					}
					egenemyshiftcounter += 1;
					egenemyfirecounter += 1;

					// The wave ends only once the list is empty, which requires every enemy to
					// have been removed by one of the paths above.
					if (egenemylist.Count () == 0) {
						nextWave ();
						GNDnextstage.Play ();
					}

					// Random.Next(1, 10) returns 1 to 9, and the shooter is that many places from
					// the end of the list. Example: 40 enemies and a roll of 3 picks index 37.
					// When fewer enemies remain than the roll, the first enemy fires, with a
					// different vertical offset.
					if (egenemyfirecounter > egenemyfirefrequency) {
						if (egenemylist.Count > 0) {
							egrandomnumber = randomenemy.Next (1, 10);
							egenemyfirecounter = 0;
							egenemybullet = new Enemies (egenemybulletimage, egenemyexplosion1, egenemyexplosion2, egenemyexplosion3, egenemyexplosion4);
							egenemybullet.type = 2;
							if (egenemylist.Count () > egrandomnumber) {
								egenemybullet.locationX = egenemylist [egenemylist.Count () - egrandomnumber].locationX - 15;
								egenemybullet.locationY = egenemylist [egenemylist.Count () - egrandomnumber].locationY + 30;
							} else {
								egenemybullet.locationX = egenemylist [0].locationX - 15;
								egenemybullet.locationY = egenemylist [0].locationY - 20;
							}
							egenemybulletlist.Add (egenemybullet);
							GNDenemyshipfire.Play();
						}
					}

					if (egenemybulletlist.Count () > 0) {
						for (int i = 0; i < egenemybulletlist.Count (); i++) {
							egenemybulletlist [i].Update ();
							egenemybulletlist [i].locationX -= egenemyshotspeed;
							// Enemy bullets move toward lower X at egenemyshotspeed and are
							// dropped once X goes below 0.
							if (egenemybulletlist [i].locationX < 0) {
								egenemybulletlist.Remove (egenemybulletlist [i]);
								break;
							}
						}
					}
					if (egenemybulletlist.Count () > 0) {
						for (int i = 0; i < egenemybulletlist.Count (); i++) {
							if (egenemybulletlist [i].hitbox.Intersects (egplayerbounds)) {
								// With no shield, a hit pauses play and the loop stops. With the
								// shield up, each hit costs 40 power and i is stepped back so the
								// element moved into this slot is still checked, which lets
								// several bullets be absorbed in one call.
								if (egplayershieldactive == false) {
									egenemybulletlist.Remove (egenemybulletlist [i]);
									eggamepaused = true;
									GNDshipdeath.Play ();
									break;
								} else {
									egplayershieldpower -= 40;
									egenemybulletlist.Remove (egenemybulletlist [i]);
									i -= 1;
									GNDspecialenemydestroyed.Play ();
								}
							}
						}
					}

					// Each time kills go past egenemykillnumber, the formation speeds up by 1 and
					// the next threshold drops by 1. Starting from 5, speed-ups come at 6, 11, 15,
					// 18 and 20 kills, taking egenemyshift from 15 to 10 in wave 1.
					if (egenemykillnumber < egenemykillcounter) {
						if (egenemykillnumber > 0) {
							egenemykillcounter = 0;
							egenemykillnumber -= 1;
							egenemyshift -= 1;

						}
					}
					// The bounds are rebuilt after all collision tests, so those tests used the
					// rectangle from the previous call's position.
					egplayerbounds = new Rectangle (egplayerscreenlocationX, egplayerscreenlocationY, egshipimage.Width, egshipimage.Height);
					egenemyspecialspawncounter += 1;
					// A type-12 bonus enemy appears every 901 calls of unpaused play.
					if (egenemyspecialspawncounter > 900) {
						egenemy = new Enemies (egenemyimage, egenemyexplosion1, egenemyexplosion2, egenemyexplosion3, egenemyexplosion4);
						egenemy.locationX = 900;
						egenemy.locationY = -20;
						egenemy.type = 12;
						egenemylist.Add (egenemy);
						egenemyspecialspawncounter = 0;
						GNDspecialenemynoise.Play ();
					}

					// The shield becomes unavailable only when power is at or below 0 while B is
					// held. A release then recharges it.
					if (egplayershieldpower > 0) {
						egplayershieldavailable = true;
					} else if (pad1.Buttons.B == ButtonState.Pressed) {
						egplayershieldavailable = false;
					}
					// Only bullet hits can push power below -10. Example: at 30 power, a 40-point
					// hit leaves -10, which is not crushed, but at 20 power it leaves -20, which
					// is. The byte color channels wrap as they cycle each call.
					if (egplayershieldpower < -10) {
						egplayershieldcrushed = true;
						egplayershieldactive = false;
						GNDshielddestroyed.Play ();
					}
					if (egplayershieldcrushed == true) {
						egplayershieldcrushedtimer += 1;
						backgroundcolor.R += 5;
						backgroundcolor.G -= 5;
						backgroundcolor.B += 20;
						// After 61 calls the shield recovers with 60 power, and the background
						// returns to black.
						if (egplayershieldcrushedtimer > 60) {
							egplayershieldcrushedtimer = 0;
							egplayershieldcrushed = false;
							egplayershieldpower = 60;
							backgroundcolor = Color.Black;
						}
					}
				} else if (eggamepaused == true) {
					// A lost life takes effect after 101 paused calls. With 2 starting lives, the
					// game ends on the third death, when lives drop below 0.
					eggamepausetimer += 1;
					if (eggamepausetimer > 100) {
						eggamepaused = false;
						egplayerlives -= 1;
						eggamepausetimer = 0;
						if (egplayerlives < 0) {
							eggameon = false;
							eggameover = true;
							GNDlosemusic.Play ();
							GNDshielddestroyed.Play ();
						} else {
							resetWave ();
							GNDnextstage.Play ();
						}
					}
				}
			}
			// Game over flashes the background for 201 calls, then returns to the title. It
			// restores the wave-1 difficulty values, which nextWave changes each wave.
			if (eggameover == true) {
				eggameovertimer += 1;
				egplayershieldcrushedtimer += 1;
				backgroundcolor.R += 5;
				backgroundcolor.G -= 5;
				backgroundcolor.B += 20;
				if (egplayershieldcrushedtimer > 60) {
					egplayershieldcrushedtimer = 0;
					backgroundcolor = Color.Black;
				}
				if (eggameovertimer > 200) {
					eggameovertimer = 0;
					eggameover = false;
					egtitlescreen = true;
					egstartingshiftspeed = 15;
					egenemyshift = egstartingshiftspeed;
					egenemykillnumber = 5;
					egenemykillcounter = 0;
					egplayershieldpower = 100;
					egenemyfirefrequency = 100;
					egenemyshotspeed = 5;
					egplayershieldcrushed = false;
					backgroundcolor = Color.Black;
				}
			}
		}

		/// <summary>
		/// Replaces both enemy lists, so leftover enemy bullets are discarded; the player bullet
		/// list is kept. Builds 40 type-1 enemies in 4 columns of 10. Column c sits at X = 700 -
		/// 40c (700, 660, 620, 580), and row r sits at Y = 100 + 50r (100 to 550).
		/// </summary>
		public void spawnExtraEnemies ()
		{
			egenemylist = new List<Enemies> ();
			egenemybulletlist = new List<Enemies> ();
			int column = 0;
			int row = 0;
			for (int i = 0; i < 40; i++) {
				if (row > 9) {
					column += 1;
					row = 0;
				}
				egenemy = new Enemies (egenemyimage, egenemyexplosion1, egenemyexplosion2, egenemyexplosion3, egenemyexplosion4);
				egenemy.locationX = 700 - (column * 40); 
				
				egenemy.locationY = 100 + (50 * row);
				egenemy.type = 1;
				egenemylist.Add (egenemy);
				row += 1;
			}
		}

		/// <summary>
		/// Each state flag is drawn on its own. Most text is rotated by about a quarter turn (1.57
		/// radians).
		/// </summary>
		public void drawExtraGame ()
		{
			if (egtitlescreen == true) {
				shiftColor ();
				// Each title line is drawn twice, offset by 5 pixels, to give a shadow.
				spriteBatch.DrawString (gamefont3, "      GND\r\nINVADERS", new Vector2 (545, 305), Color.DarkBlue);
				spriteBatch.DrawString (gamefont3, "      GND\r\nINVADERS", new Vector2 (550, 300), Color.Blue);
				spriteBatch.DrawString (gamefont, "[A] Fire        [B] Shield ", new Vector2 (495, 395), Color.Black);
				spriteBatch.DrawString (gamefont, "[A] Fire        [B] Shield ", new Vector2 (500, 400), Color.Orange);
				spriteBatch.DrawString (gamefont, "Press fire to begin!", new Vector2 (500, 450), shiftingcolor);
				spriteBatch.DrawString (gamefont, "LAST SCORE: " + egplayerscore.ToString (), new Vector2 (100, 250), Color.Gray, 
					1.57f, new Vector2 (0, 0), 1.0f, SpriteEffects.None, 0.0f);
			}
			if (egreadyscreen == true) {
				spriteBatch.DrawString (gamefont, "READY!", new Vector2 (300, 300), Color.Gray, 
					1.57f, new Vector2 (0, 0), 1.0f, SpriteEffects.None, 0.0f);
				spriteBatch.DrawString (gamefont, "WAVE " + egwavenumber.ToString (), new Vector2 (100, 600), Color.Gray, 
					1.57f, new Vector2 (0, 0), 1.0f, SpriteEffects.None, 0.0f);
				spriteBatch.DrawString (gamefont, "SCORE: " + egplayerscore.ToString (), new Vector2 (100, 370), Color.Gray, 
					1.57f, new Vector2 (0, 0), 1.0f, SpriteEffects.None, 0.0f);
				spriteBatch.DrawString (gamefont, "LIVES: " + egplayerlives.ToString (), new Vector2 (100, 50), Color.Gray, 
					1.57f, new Vector2 (0, 0), 1.0f, SpriteEffects.None, 0.0f);
				spriteBatch.DrawString (gamefont, "SHIELD: " + egplayershieldpower.ToString (), new Vector2 (100, 180), Color.Gray, 
					1.57f, new Vector2 (0, 0), 1.0f, SpriteEffects.None, 0.0f);
			}
			if (eggameon == true) {
				spriteBatch.DrawString (gamefont, "WAVE " + egwavenumber.ToString (), new Vector2 (100, 600), Color.Gray, 
					1.57f, new Vector2 (0, 0), 1.0f, SpriteEffects.None, 0.0f);
				spriteBatch.DrawString (gamefont, "SCORE: " + egplayerscore.ToString (), new Vector2 (100, 370), Color.Gray, 
					1.57f, new Vector2 (0, 0), 1.0f, SpriteEffects.None, 0.0f);
				spriteBatch.DrawString (gamefont, "LIVES: " + egplayerlives.ToString (), new Vector2 (100, 50), Color.Gray, 
					1.57f, new Vector2 (0, 0), 1.0f, SpriteEffects.None, 0.0f);
				spriteBatch.DrawString (gamefont, "SHIELD: " + egplayershieldpower.ToString (), new Vector2 (100, 180), Color.Gray, 
					1.57f, new Vector2 (0, 0), 1.0f, SpriteEffects.None, 0.0f);

				if (egplayershieldactive == true) {
					// While the shield is up, the ship's blue tint channel follows shield power.
					spriteBatch.Draw (egshipimage, new Vector2 (egplayerscreenlocationX, egplayerscreenlocationY), new Color (255, 255, egplayershieldpower));
				} else {
					spriteBatch.Draw (egshipimage, new Vector2 (egplayerscreenlocationX, egplayerscreenlocationY), Color.White);
				}
				if (egenemylist.Count () > 0) {
					for (int i = 0; i < egenemylist.Count (); i++) {
						egenemylist [i].Draw (spriteBatch);
					}
				}

				if (egbulletlist.Count () > 0) {
					for (int i = 0; i < egbulletlist.Count (); i++) {
						egbulletlist [i].Draw (spriteBatch);
					}
				}
				if (egenemybulletlist.Count () > 0) {
					for (int i = 0; i < egenemybulletlist.Count (); i++) {
						egenemybulletlist [i].Draw (spriteBatch);
					}
				}
				if (egplayershieldcrushed == true) {
					spriteBatch.DrawString (gamefont, "SHIELD CRUSHED" + egwavenumber.ToString (), new Vector2 (300, 300), shiftingcolor, 1.6f, new Vector2 (0, 0), 1.0f, SpriteEffects.None, 0.0f);
				}
			}
			if (eggameover == true) {
				spriteBatch.DrawString (gamefont, "GAME OVER!", new Vector2 (300, 300), Color.Gray, 1.6f, new Vector2 (0, 0), 1.0f, SpriteEffects.None, 0.0f);
				spriteBatch.DrawString (gamefont, "WAVE " + egwavenumber.ToString (), new Vector2 (100, 550), Color.Gray, 
					1.6f, new Vector2 (0, 0), 1.0f, SpriteEffects.None, 0.0f);
				spriteBatch.DrawString (gamefont, "SCORE: " + egplayerscore.ToString (), new Vector2 (100, 250), Color.Gray, 
					1.6f, new Vector2 (0, 0), 1.0f, SpriteEffects.None, 0.0f);
			}
		}

		/// <summary>
		/// Clears eggameon and shows the ready screen, so runExtraGame respawns the formation after
		/// the delay; score and lives carry over. Each wave lowers the starting shift by 1, lowers
		/// fire frequency by 10 and raises shot speed by 2. Example: wave 2 after a reset gives
		/// shift 14, frequency 90, speed 7. From wave 11 the frequency is 0 or less, so enemies
		/// fire on every call.
		/// </summary>
		public void nextWave()
		{
			eggameon = false;
			egreadyscreen = true;
			egwavenumber += 1;
			egstartingshiftspeed -= 1;
			egenemyfirefrequency -= 10 ;
			egenemyshift = egstartingshiftspeed;
			egenemykillnumber = 5;
			egenemykillcounter = 0;
			egenemyshotspeed += 2;
			egenemyspecialspawncounter = 0;
			egplayershieldpower = 100;
			egplayershieldcrushed = false;
			backgroundcolor = Color.Black;
		}
	}
}
