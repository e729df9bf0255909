/*
 * Runs a horizontally scrolling menu of five world panels and lets the player open a panel's level
 * page and pick a level. Start finds the panels by scene name and stores them in gameFlights,
 * whose index must match the "Flight"+i name the raycast later checks. Each Update turns a touch
 * or mouse swipe into a step of countWorlds and a 500-unit shift of posValue, and tweens the
 * AllPanels container there. It then enlarges the focused panel, shrinks the rest, and raycasts
 * from the mouse to open, close or use the focused panel's page. Press, release and page state
 * carry across frames in MouseDown, GetLevel and LevelPageSelect.
 */
using UnityEngine;

public class Level_Selection_Screen : MonoBehaviour
{
		public Transform goToTrans;
		public Transform goFromTrans;
		public GameObject Flight_1, Flight_2, Flight_3, Flight_4, Flight_0;
		public GameObject All;

		public bool IsForestIn, IsForestOut;
		public bool IsIceIn, IsIceOut;
		public bool IsVolcanoIn, IsVolcanoOut;
		public bool IsSeaIn, IsSeaOut;
		public bool IsDesertIn, IsDesertOut;
		/// <summary>
		/// Index of the focused panel, 0 to 4; two left swipes from index 0 give index 2 and a
		/// posValue 1000 below where it began.
		/// </summary>
		public int countWorlds = 0;

		public GameObject[] gameFlights;
		public float lerpSizeCheck, lerpSize, sizeValue, sizeCheck;

		public Vector3 lerpZie, lerpZieCheck;
		public float lerpCheck, posCheck;
		/// <summary>
		/// Target x of the AllPanels container, moving opposite to countWorlds: minus 500 per step
		/// forward, plus 500 per step back.
		/// </summary>
		public float lerpValue, posValue;

		public GameObject menuRot;
		public GameObject Upper, Downer;

		public bool IsTouchCtrl, IsMouseCtrl;
		/// <summary>
		/// Nothing in this class clears IsSwipedUp once a swipe sets it, so the position tween
		/// below is issued again every frame with the current posValue.
		/// </summary>
		public bool IsSwipedUp, IsSwipedDown;
		/// <summary>
		/// MouseDown holds between press and release. GetLevel is set on press and cleared by a
		/// swipe, by opening a page, or at the end of any frame without the button held.
		/// LevelPageSelect is true while a panel's page is open and blocks mouse swipes.
		/// </summary>
		public bool MouseDown, GetLevel, LevelPageSelect;

		public float InitTouchPos, FinTouchPos;
		public float InitMousePos, FinMousePos;
		/// <summary>
		/// Result of the pointer raycast made for the focused panel each frame.
		/// </summary>
		RaycastHit MenuHit;

		bool IsRight, IsLeft;
		int GoLevel;

		public bool off;
		public GameObject LevelSelectionGameObject;
		public GameObject BackGround;
		float bg_timer = 0;

		void Start ()
		{
				All = GameObject.Find ("AllPanels");
				Flight_0 = GameObject.Find ("Flight0");
				Flight_1 = GameObject.Find ("Flight1");
				Flight_2 = GameObject.Find ("Flight2");
				Flight_3 = GameObject.Find ("Flight3");
				Flight_4 = GameObject.Find ("Flight4");

				///////All five worlds/////////
				gameFlights = new GameObject[5];

				gameFlights [0] = Flight_0;
				gameFlights [1] = Flight_1;
				gameFlights [2] = Flight_2;
				gameFlights [3] = Flight_3;
				gameFlights [4] = Flight_4;
		}

		void Update ()
		{
				if (IsTouchCtrl) {
						// Touch swipes compare the x of the first touch where it began and where
						// it ended; a finger moving left advances to the next panel, moving right
						// goes back.
						if (Input.touchCount > 0) {
								if (Input.GetTouch (0).phase == TouchPhase.Began) {
										InitTouchPos = Input.GetTouch (0).position.x;
								}
						}

						if (Input.touchCount > 0) {
								if (Input.GetTouch (0).phase == TouchPhase.Ended) {
										FinTouchPos = Input.GetTouch (0).position.x;
					
										// The limits 4 and 0 in the inner tests stop the index at
										// the last and first panel, e.g. at index 4 a left swipe
										// changes neither countWorlds nor posValue.
										if (countWorlds > -1 && countWorlds < 5) {
												if (FinTouchPos < InitTouchPos && countWorlds < 4) {
														posValue -= 500;
					
														countWorlds++;
														IsSwipedDown = false;
														IsSwipedUp = true;
					
												}
												if (FinTouchPos > InitTouchPos && countWorlds > 0) {
														posValue += 500;
					
														countWorlds--;
														IsSwipedDown = false;
														IsSwipedUp = true;
					
												}
										} else if (countWorlds < 0) {
												countWorlds = 0;
										} else if (countWorlds > 5) {
												countWorlds = 5;
										}
								}
						}
				}

				if (IsMouseCtrl) {
						// Pressing sets GetLevel; if the release lands at the same x, neither
						// swipe branch fires and the flag lets the loop below treat it as a tap on
						// the panel.
						if (Input.GetMouseButtonDown (0)) {
								MouseDown = true;
								GetLevel = true;

								InitMousePos = Input.mousePosition.x;
						}

						if (Input.GetMouseButtonUp (0)) {
								MouseDown = false;
								FinMousePos = Input.mousePosition.x;

								if (countWorlds < 0) {
										countWorlds = 0;
								}
                                                
								if (countWorlds >= 0 && countWorlds <= 5) {
										// Any horizontal movement counts as a swipe while no page
										// is open, and clearing GetLevel keeps that same release
										// from also opening the panel.
										if (FinMousePos < InitMousePos && !LevelPageSelect && countWorlds < 4) {
												IsLeft = true;
												posValue -= 500;



												print ("posValue " + posValue);

												countWorlds++;
												IsSwipedDown = false;
												IsSwipedUp = true;
												GetLevel = false;

										}
										if (FinMousePos > InitMousePos && !LevelPageSelect && countWorlds > 0) {
												posValue += 500;
												print ("posValue " + posValue);

												countWorlds--;
												IsSwipedDown = false;
												IsSwipedUp = true;
												GetLevel = false;

										}
								} else if (countWorlds > 5) {
										countWorlds = 5;
								}
						}
				}

				if (IsSwipedUp) {
						print (countWorlds);
						if (countWorlds <= 4) {
								TweenPosition.Begin (All, 1.2f, new Vector3 (posValue, 0, 0));
						}
				}

				if (IsSwipedDown) {
						print (countWorlds);
						if (countWorlds > -1) {
								TweenPosition.Begin (All, 0.8f, new Vector3 (posValue, 0, 0));
						}
				}

				// Every panel is restyled each frame: the focused one gets UITexture depth 3 and
				// scales toward 1.4, the rest depth 2 and 0.7, so the focused panel draws above
				// its neighbours.
				for (int i=0; i<5; i++) {
						if (countWorlds > -1 && countWorlds < 5) {
								if (countWorlds == i) {
										gameFlights [i].GetComponent<UITexture> ().depth = 3;
										TweenScale.Begin (gameFlights [i], 1f, new Vector3 (1.4f, 1.4f, 1.4f));
					
										// The raycast runs only inside the focused panel's branch,
										// and the "Flight"+i name test means only the focused
										// panel can be opened.
										if (Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out MenuHit, Mathf.Infinity)) {
						
												if (MenuHit.collider.gameObject.name == "Flight" + i) {
														// This holds only in the frame a tap is released,
														// because GetLevel is cleared at the end of every
														// frame without the button held.
														if (!MouseDown && GetLevel) {
																MenuHit.collider.transform.FindChild ("Child").gameObject.SetActive (true); //Selectable 'child' makes the GameObject active
																MenuHit.collider.gameObject.GetComponent<UITexture> ().enabled = false; //Disables same GameObject's UITexture (Of the Parent Texture)										
									
																// Turning off the panel's collider lets later rays
																// reach the page's buttons instead of stopping at
																// the panel; LevelPageSelect then blocks mouse
																// swipes while the page is open.
																MenuHit.collider.gameObject.GetComponent<BoxCollider> ().enabled = false; 
									
																LevelPageSelect = true;
																GetLevel = false;
														}
												}
					
					
					
												// Abort must sit directly under the "Child" page,
												// which sits under the panel, because the steps
												// below walk up one and two parents to undo the
												// opening. It reacts while the button is held, not
												// on release.
												if (MenuHit.collider.gameObject.name == "Abort" && MouseDown) {
														MenuHit.collider.transform.parent.gameObject.SetActive (false); //Makes the 'child' go deactive
														MenuHit.collider.transform.parent.transform.parent.gameObject.GetComponent<UITexture> ().enabled = true; //Enables the Parent Texture of the 'child' GameObject
														MenuHit.collider.transform.parent.transform.parent.gameObject.GetComponent<BoxCollider> ().enabled = true; //Enable the Collider of the Parent Texture GameObject

														LevelPageSelect = false;
														GetLevel = false;
												}

					
					
												// Each button named LevelSelection1 to
												// LevelSelection25 calls the same-numbered method on
												// the NewLevelSelection of LevelSelectionGameObject;
												// the call repeats in every frame the button stays
												// held over it.
												if (MenuHit.collider.gameObject.name == "LevelSelection1" && MouseDown) {
														LevelSelectionGameObject.GetComponent<NewLevelSelection> ().LevelSel1 ();
												}
					
												if (MenuHit.collider.gameObject.name == "LevelSelection2" && MouseDown) {
														LevelSelectionGameObject.GetComponent<NewLevelSelection> ().LevelSel2 ();
												}
					
												if (MenuHit.collider.gameObject.name == "LevelSelection3" && MouseDown) {
														LevelSelectionGameObject.GetComponent<NewLevelSelection> ().LevelSel3 ();
												}
					
												if (MenuHit.collider.gameObject.name == "LevelSelection4" && MouseDown) {
														LevelSelectionGameObject.GetComponent<NewLevelSelection> ().LevelSel4 ();
												}
					
												if (MenuHit.collider.gameObject.name == "LevelSelection5" && MouseDown) {
														LevelSelectionGameObject.GetComponent<NewLevelSelection> ().LevelSel5 ();
												}
					
												if (MenuHit.collider.gameObject.name == "LevelSelection6" && MouseDown) {
														LevelSelectionGameObject.GetComponent<NewLevelSelection> ().LevelSel6 ();
												}	
					
												if (MenuHit.collider.gameObject.name == "LevelSelection7" && MouseDown) {
														LevelSelectionGameObject.GetComponent<NewLevelSelection> ().LevelSel7 ();
												}	
					
												if (MenuHit.collider.gameObject.name == "LevelSelection8" && MouseDown) {
														LevelSelectionGameObject.GetComponent<NewLevelSelection> ().LevelSel8 ();
												}	
					
												if (MenuHit.collider.gameObject.name == "LevelSelection9" && MouseDown) {
														LevelSelectionGameObject.GetComponent<NewLevelSelection> ().LevelSel9 ();
												}
					
												if (MenuHit.collider.gameObject.name == "LevelSelection10" && MouseDown) {
														LevelSelectionGameObject.GetComponent<NewLevelSelection> ().LevelSel10 ();
												}
					
												if (MenuHit.collider.gameObject.name == "LevelSelection11" && MouseDown) {
														LevelSelectionGameObject.GetComponent<NewLevelSelection> ().LevelSel11 ();
												}
					
												if (MenuHit.collider.gameObject.name == "LevelSelection12" && MouseDown) {
														LevelSelectionGameObject.GetComponent<NewLevelSelection> ().LevelSel12 ();
												}
					
												if (MenuHit.collider.gameObject.name == "LevelSelection13" && MouseDown) {
														LevelSelectionGameObject.GetComponent<NewLevelSelection> ().LevelSel13 ();
												}
					
												if (MenuHit.collider.gameObject.name == "LevelSelection14" && MouseDown) {
														LevelSelectionGameObject.GetComponent<NewLevelSelection> ().LevelSel14();
												}	
					
												if (MenuHit.collider.gameObject.name == "LevelSelection15" && MouseDown) {
														LevelSelectionGameObject.GetComponent<NewLevelSelection> ().LevelSel15();
												}
					
												if (MenuHit.collider.gameObject.name == "LevelSelection16" && MouseDown) {
														LevelSelectionGameObject.GetComponent<NewLevelSelection> ().LevelSel16 ();
												}	
					
												if (MenuHit.collider.gameObject.name == "LevelSelection17" && MouseDown) {
														LevelSelectionGameObject.GetComponent<NewLevelSelection> ().LevelSel17 ();
												}	
					
												if (MenuHit.collider.gameObject.name == "LevelSelection18" && MouseDown) {
														LevelSelectionGameObject.GetComponent<NewLevelSelection> ().LevelSel18 ();
												}	
					
												if (MenuHit.collider.gameObject.name == "LevelSelection19" && MouseDown) {
														LevelSelectionGameObject.GetComponent<NewLevelSelection> ().LevelSel19 ();
												}
					
												if (MenuHit.collider.gameObject.name == "LevelSelection20" && MouseDown) {
														LevelSelectionGameObject.GetComponent<NewLevelSelection> ().LevelSel20 ();
												}
					
												if (MenuHit.collider.gameObject.name == "LevelSelection21" && MouseDown) {
														LevelSelectionGameObject.GetComponent<NewLevelSelection> ().LevelSel21();
												}
					
												if (MenuHit.collider.gameObject.name == "LevelSelection22" && MouseDown) {
														LevelSelectionGameObject.GetComponent<NewLevelSelection> ().LevelSel22 ();
												}
					
												if (MenuHit.collider.gameObject.name == "LevelSelection23" && MouseDown) {
														LevelSelectionGameObject.GetComponent<NewLevelSelection> ().LevelSel23 ();
												}	
					
												if (MenuHit.collider.gameObject.name == "LevelSelection24" && MouseDown) {
														LevelSelectionGameObject.GetComponent<NewLevelSelection> ().LevelSel24 ();
												}
					
												if (MenuHit.collider.gameObject.name == "LevelSelection25" && MouseDown) {
														LevelSelectionGameObject.GetComponent<NewLevelSelection> ().LevelSel25 ();
												}
										}

										if (MissionLevelScript.Go) {
												GoLevel = i;
										}
								} else {
										gameFlights [i].GetComponent<UITexture> ().depth = 2;
										TweenScale.Begin (gameFlights [i], 1f, new Vector3 (0.7f, 0.7f, 0.7f));

										if (MissionLevelScript.Go) {
												GoLevel = i;
										}
								}

						} else if (countWorlds < 0) {
								countWorlds = -1;
						} else if (countWorlds > 4) {
								countWorlds = 4;
						}
				} 

				// A tap counts only in the frame of its release, so a later hover opens nothing.
				if (!MouseDown) {
						GetLevel = false;
				}
		}
}
