/*
 * Runs one frame of the form's main loop: throttling and repeating key input, then rebuilding the
 * info list and clamping KaishaNinki. Held directions can be limited to every other frame, and on
 * skipped frames the method returns before key handling, DoEvent and the list rebuild. Key events
 * fire on the first held frame and, for most keys, every frame from the tenth. The info list is
 * rebuilt from scratch each frame, with HanbaiGame entries ordered by GameDay.
 */
using bririlin;
using bririlin.unity;
using bririlin.unity.ui;
using UnityEngine;
using Application = UnityEngine.Application;
using Texture2D = UnityEngine.Texture2D;

namespace form
{
	public partial class SubForm : MyFormBase
	{
		public void MainProcess()
		{
			if (GameForm.ModeForm == 14 && !GetTalkNotTextLayout())
			{
				GameForm.textLay_.Frame();
			}
			// In these modes direction input is never throttled.
			if (
				GameForm.ModeForm == 14 ||
				GameForm.ModeForm == 25 ||
				GameForm.ModeForm == 27 ||
				GameForm.ModeForm == 43 ||
				(GameForm.ModeForm == 47 && GameForm.FormPageNow == 1) ||
				GameForm.ModeForm == 49 ||
				GameForm.ModeForm == 7
			)
			{
			}
			else if (GameForm.ModeForm > 0
				|| GameForm.ModeMenu == 1)
			{
                if (pad_.CheckTouch(PAD.UP) || pad_.CheckTouch(PAD.DOWN) || pad_.CheckTouch(PAD.LEFT) || pad_.CheckTouch(PAD.RIGHT))
                {
					if (GameForm.KeyFlag == 1 || GameForm.KeyFlag == 2 || GameForm.KeyFlag == 3 || GameForm.KeyFlag == 4)
					{
                        // The first frame a direction is held records the loop counter, so later
                        // frames run only when their parity matches it.
                        if (_patCheckCounter == -1)
                        {
                            _patCheckCounter = loopCounter_;
                        }
                        // For example, if the record is 6, frames 7 and 9 return here while 8 and
                        // 10 continue.
                        if (loopCounter_ % 2 != _patCheckCounter % 2)
                        {
                            return;
                        }
					}
					else
					{
                        _patCheckCounter = -1;
					}
                }
				else
				{
                    _patCheckCounter = -1;
                }
            }

            if (GameForm.KeyFlag > 0 && GameForm.KeyFlag != 107 && GameForm.PanelMode == 0)
			{
				GameForm.KeyTime++;
				var interval = 0;
				// Holding key 1 fires at KeyTime 1, then 10, 11 and each frame after; keys 5 to 7
				// fire only once.
				if (GameForm.KeyTime == 1 || (GameForm.KeyTime >= 10 && GameForm.KeyFlag != 5 && GameForm.KeyFlag != 6 && GameForm.KeyFlag != 7))
				{
					interval = 1;
				}
				if (interval == 1)
				{
					GameForm.KeyRunOK++;
					SubKeyEvent();
				}
				// KeyRunOK > 0 keeps a quick tap from being cleared before its event has run once.
				if (GameForm.KeyPress <= 0 && GameForm.KeyRunOK > 0)
				{
					GameForm.KeyFlag = 0;
					GameForm.KeyTime = 0;
				}
			}
			apdat_.frmGame_.DoEvent();
			var GameUpDownMax = 0;
            var k = 0;
			for (k = 0; k < GameForm.TGameUpDown_.Length; k++)
			{
				GameForm.TGameUpDown_[k] = 0;
			}
			// Entries that are negative or 999 are left out of the list.
			for (k = 0; k < GameForm.HanbaiGame.Length; k++)
			{
				if (GameForm.HanbaiGame[k] >= 0 && GameForm.HanbaiGame[k] != 999)
				{
					GameForm.TGameUpDown_[GameUpDownMax] = (short)k;
					GameUpDownMax++;
				}
			}
			// This insertion sort puts larger GameDay first. It swaps only on strictly greater, so
			// equal days keep their index order.
			for (k = 0; k < GameUpDownMax; k++)
			{
				for (var j = k; j > 0; j--)
				{
					if (GameForm.GameDay[GameForm.HanbaiGame[GameForm.TGameUpDown_[j]]] > GameForm.GameDay[GameForm.HanbaiGame[GameForm.TGameUpDown_[j - 1]]])
					{
						var wrkint = GameForm.TGameUpDown_[j - 1];
						GameForm.TGameUpDown_[j - 1] = GameForm.TGameUpDown_[j];
						GameForm.TGameUpDown_[j] = (short)wrkint;
					}
					else
					{
						break;
					}
				}
			}
			// Mode 2 always comes first. Mode 0 follows when KikakuSigotoNow > 0, then one mode 1
			// entry per sorted game, then mode 3 when MyHardEnabled >= 1.
			GameForm.InfoMax = 0;
			GameForm.InfoMode[GameForm.InfoMax] = 2;
			GameForm.InfoList[GameForm.InfoMax] = 0;
			GameForm.InfoMax++;
			if (GameForm.KikakuSigotoNow > 0)
			{
				GameForm.InfoMode[GameForm.InfoMax] = 0;
				GameForm.InfoList[GameForm.InfoMax] = 0;
				GameForm.InfoMax++;
			}
			for (k = 0; k < GameUpDownMax; k++)
			{
				GameForm.InfoMode[GameForm.InfoMax] = 1;
				GameForm.InfoList[GameForm.InfoMax] = GameForm.TGameUpDown_[k];
				GameForm.InfoMax++;
			}
			if (GameForm.MyHardEnabled >= 1)
			{
				GameForm.InfoMode[GameForm.InfoMax] = 3;
				GameForm.InfoMax++;
			}
			if (GameForm.KaishaNinki < 0)
			{
				GameForm.KaishaNinki = 0;
			}
			if (GameForm.KaishaNinki > 100)
			{
				GameForm.KaishaNinki = 100;
			}
			apdat_.frmGame_.SoftKeyChange();
		}
	}
}
