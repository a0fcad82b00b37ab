/*
 * Routes sound requests to background music, effects or jingles, and restores channel 0's volume
 * after timed effects. It also picks the soft-key labels for the current screen state, unlocks
 * genres and contents with a message each, and derives staff parameter and ability scores. All of
 * these work on shared static GameForm state. CallBallEnd applies a finished ball's value to the
 * project parameters and company data.
 */
using java.lang;
using bririlin;
using bririlin.unity;
using bririlin.unity.ui;
using bririlin.unity.util;
using main;

namespace form
{
	public partial class GameForm
	{
		/// <summary>
		/// Mode defaults to 0, so the effect goes through the normal PlaySe path unless its
		/// computed id is 8 or 9.
		/// </summary>
		public void SoundPlay(int TIndex, int TSound)
		{
			this.SoundPlay(TIndex, TSound, 0);
		}

		/// <summary>
		/// TIndex 0 plays BGM and TIndex 1 plays an effect; any other index only records sound_type
		/// and sound_id. The id passed down is TIndex*7+TSound, so TIndex 1 with TSound 2 gives 9,
		/// which PlaySe sends to the jingle player.
		/// </summary>
		public void SoundPlay(int TIndex, int TSound, int TMode)
		{
			// A BGM request with sound -1 means the KaishaOffice track. SoundBGM is overwritten
			// first so that sound_id below stores the resolved track and not -1.
			if (TIndex == 0 && TSound == -1)
			{
				GameForm.SoundBGM = GameForm.KaishaOffice;
				TSound = GameForm.SoundBGM;
			}
			this.sound_type = TIndex;
			this.sound_id = TSound;
			if (TIndex == 0)
			{
				this.PlayBgm(TIndex * 7 + TSound);
			}
			else if (TIndex == 1)
			{
				this.PlaySe(TIndex * 7 + TSound, TMode);
			}
		}

		public void PlayBgm(int bgm)
		{
			this.apdat_.PlayBgm(bgm);
		}

		public void PlaySe(int se, int T_Mode)
		{
			// Mode 1 forces a jingle, and ids 8 and 9 (effect sounds 1 and 2 from SoundPlay) are
			// always jingles whatever the mode.
			if (T_Mode == 1 || se == 8 || se == 9)
			{
				this.apdat_.PlayJingle(se);
			}
			else
			{
				this.apdat_.PlaySe(se);
			}
		}

		/// <summary>
		/// Meant to be polled. When a start flag is 1 and more than 8560 ms (happy) or 6060 ms
		/// (sad) have passed since its timestamp, channel 0 gets back the volume
		/// SoundVolume[0]*VOLUME_UNIT. The channel is muted if that setting is 0. Clearing the flag
		/// makes the restore happen once, and the timestamp must be set together with the flag.
		/// </summary>
		public void Ch_extraSeTime()
		{
			if (this.se_happy_start == 1)
			{
				long nowMs = JSystem.CurrentTimeMillis();
				if (nowMs - this.se_happy_time > 8560L)
				{
					this.se_happy_start = 0;
					SoundPlayer.GetInstance().SetVolume(0, GameForm.SoundVolume[0] * AppData.VOLUME_UNIT);
					SoundPlayer.GetInstance().SetMute(0, GameForm.SoundVolume[0] == 0);
				}
			}
			if (this.se_sad_start == 1)
			{
				long nowMs = JSystem.CurrentTimeMillis();
				if (nowMs - this.se_sad_time > 6060L)
				{
					this.se_sad_start = 0;
					SoundPlayer.GetInstance().SetVolume(0, GameForm.SoundVolume[0] * AppData.VOLUME_UNIT);
					SoundPlayer.GetInstance().SetMute(0, GameForm.SoundVolume[0] == 0);
				}
			}
		}

		public void SoftKeyChange()
		{
			// Both labels start empty, so any state not matched below leaves both keys blank, e.g.
			// the main menu with HelpTalk[0] not equal to 1.
			string leftLabel = string.Empty;
			string rightLabel = string.Empty;
			if (GameForm.MainMode == 0 && GameForm.ModeForm == 0 && GameForm.ModeMenu == 0)
			{
				if (GameForm.HelpTalk[0] == 1)
				{
					leftLabel = AppData.softLabels_[7];
					rightLabel = AppData.softLabels_[8];
				}
			}
			else if (!(GameForm.MainMode == 3) && !(GameForm.MainMode == 4) && GameForm.ModeForm != 14 && (GameForm.ModeForm != 15 || GameForm.ModeCaption < 150) && (GameForm.ModeForm != 17 || GameForm.KikakuMode != 2) && GameForm.ModeForm != 22 && GameForm.ModeForm != 25 && GameForm.ModeForm != 27 && GameForm.ModeForm != 37 && (GameForm.ModeForm != 43 || GameForm.FormPageNow != 0) && (GameForm.ModeForm != 43 || GameForm.FormPageNow != 1 || GameForm.FormTime <= 0) && (GameForm.ModeForm != 43 || (GameForm.FormPageNow != 2 && GameForm.FormPageNow != 3 && GameForm.FormPageNow != 4)) && GameForm.ModeForm != 49 && GameForm.ModeForm != 44 && GameForm.ModeForm != 52 && GameForm.ModeForm != 53 && GameForm.ModeForm != 56 && GameForm.ModeForm != 57 && (GameForm.ModeForm != 47 || GameForm.FormPageNow != 1))
			{
				// Reached only when no excluded state applies (MainMode 3 or 4, the listed
				// ModeForm values and their page or time combinations); those excluded states
				// leave both keys blank. Scratch modes 5 and 10 show one or two star marks on the
				// right key.
				if (GameForm.MainMode == 5 && GameForm.ModeForm == 0)
				{
					if (GameForm.ScratchChangeMode == 5)
					{
						leftLabel = AppData.softLabels_[0];
						rightLabel = "★";
					}
					else if (GameForm.ScratchChangeMode == 10)
					{
						leftLabel = AppData.softLabels_[0];
						rightLabel = "★★";
					}
					else
					{
						leftLabel = AppData.softLabels_[0];
					}
				}
				else if (GameForm.ModeForm == 6)
				{
					leftLabel = AppData.softLabels_[0];
					rightLabel = AppData.softLabels_[3];
				}
				else if (GameForm.ModeForm == 9)
				{
					rightLabel = AppData.softLabels_[3];
				}
				else if (GameForm.ModeForm == 19 && GameForm.FormPageNow == 2)
				{
					leftLabel = AppData.softLabels_[11];
					rightLabel = AppData.softLabels_[3];
				}
				else if (GameForm.ModeForm != 19 || (GameForm.FormPageNow != 6 && GameForm.FormPageNow != 7))
				{
					// Reached for every form except form 19 on pages 6 or 7, which fall to the
					// final else and use label 15.
					if (GameForm.ModeForm == 30)
					{
						leftLabel = AppData.softLabels_[12];
						rightLabel = AppData.softLabels_[3];
					}
					else if (GameForm.ModeForm == 51)
					{
						leftLabel = AppData.softLabels_[10];
						rightLabel = AppData.softLabels_[3];
					}
					else if (GameForm.ModeForm == 100 && GameForm.NetPage == 2)
					{
						if (GameForm.NetPageZibun == 0)
						{
							rightLabel = AppData.softLabels_[3];
						}
						else
						{
							rightLabel = AppData.softLabels_[3];
						}
					}
					else if (GameForm.MainMode == 0 && GameForm.ModeForm == 0 && GameForm.ModeMenu == 1)
					{
						leftLabel = AppData.softLabels_[0];
						rightLabel = AppData.softLabels_[3];
					}
					else if (GameForm.ModeForm == 32)
					{
						leftLabel = "改名";
						rightLabel = "戻る";
					}
					else if (GameForm.ModeForm == 122)
					{
						rightLabel = AppData.softLabels_[3];
					}
					else
					{
						rightLabel = AppData.softLabels_[3];
					}
				}
				else
				{
					rightLabel = AppData.softLabels_[15];
				}
			}
			// SoftLabel1 and SoftLabel2 cache the pair last pushed, so an unchanged pair skips
			// SetSoftLabel; they must be updated after each push for this check to hold.
			if (leftLabel.Equals(GameForm.SoftLabel1) && rightLabel.Equals(GameForm.SoftLabel2))
			{
				return;
			}
			base.SetSoftLabel(leftLabel, rightLabel, null, null);
			GameForm.SoftLabel1 = leftLabel;
			GameForm.SoftLabel2 = rightLabel;
		}

		/// <summary>
		/// Collects the highest job level per job type across staff slots 1 to KaishaZisyaMax-1;
		/// slot 0 is skipped and negative entries are empty slots. bestJobLevel has 10 entries, so
		/// JobTypeMax must not exceed 10. A genre qualifies when its required point and level are
		/// both 0, or when the best level for job type ZyanruJobPoint[i] reaches ZyanruJobLevel[i].
		/// For example, point 3 and level 2 is met once any staff member has level 2 or more in
		/// type 3.
		/// </summary>
		public void ZyanruOK()
		{
			int i = 0;
			int newCount = 0;
			int[] newGenres = new int[GameForm.ZyanruMax];
			int[] bestJobLevel = new int[10];
			i = 1;
			while (i < GameForm.KaishaZisyaMax)
			{
				if (GameForm.ZisyaSyain[i] >= 0)
				{
					for (int j = 0; j < GameForm.JobTypeMax; j++)
					{
						if (GameForm.SyainJobLevel[GameForm.ZisyaSyain[i]][j] > 0 && bestJobLevel[j] < GameForm.SyainJobLevel[GameForm.ZisyaSyain[i]][j])
						{
							bestJobLevel[j] = GameForm.SyainJobLevel[GameForm.ZisyaSyain[i]][j];
						}
					}
				}
				i++;
			}
			for (i = 0; i < GameForm.ZyanruMax; i++)
			{
				int metCount = 0;
				if (GameForm.ZyanruJobPoint[i] == 0 && GameForm.ZyanruJobLevel[i] == 0)
				{
					metCount++;
				}
				else if (bestJobLevel[GameForm.ZyanruJobPoint[i]] >= GameForm.ZyanruJobLevel[i])
				{
					metCount++;
				}
				// Only genres in state 0 or 1 can unlock; state 2 marks an unlocked genre, so the
				// same genre is never announced twice.
				if (GameForm.ZyanruEnabled[i] <= 1 && metCount >= 1)
				{
					newGenres[newCount++] = i;
					GameForm.ZyanruEnabled[i] = 2;
					// The break allows at most one new genre per call, so newGenres only ever holds
					// one entry.
					break;
				}
			}
			if (newCount > 0)
			{
				for (i = 0; i < newCount; i++)
				{
					this.AddMessage(StringUtil.Replace(GameForm.LT("ｼﾞｬﾝﾙ『<0>』増加"), GameForm.ZyanruName[newGenres[i]]), 1);
				}
			}
		}

		/// <summary>
		/// Unlocks the first content in state 1 by moving it to state 2, at most one per call.
		/// Contents in state 0 or 2 are skipped.
		/// </summary>
		public void NaiyoOK()
		{
			int i = 0;
			int newCount = 0;
			int[] newContents = new int[GameForm.NaiyoMax];
			for (i = 0; i < GameForm.NaiyoMax; i++)
			{
				if (GameForm.NaiyoEnabled[i] == 1)
				{
					newContents[newCount++] = i;
					GameForm.NaiyoEnabled[i] = 2;
					break;
				}
			}
			if (newCount > 0)
			{
				for (i = 0; i < newCount; i++)
				{
					this.AddMessage(StringUtil.Replace(GameForm.LT("内容 <0> 発見"), GameForm.NaiyoName[newContents[i]]), 2);
				}
				// EduNewNaiyo keeps the latest discovery text, built from the first new entry.
				GameForm.EduNewNaiyo = StringUtil.Replace(GameForm.LT("内容『<0>』を新発見!!"), GameForm.NaiyoName[newContents[0]]);
			}
		}

		/// <summary>
		/// Index -1 returns KaishaName; any other value indexes MakerName_ directly.
		/// </summary>
		public string MakerName(int TIndex)
		{
			string result = string.Empty;
			if (TIndex == -1)
			{
				result = GameForm.KaishaName;
			}
			else
			{
				result = GameForm.MakerName_[TIndex];
			}
			return result;
		}

		/// <summary>
		/// Uses the staff member's own job type, with no level or education bonus.
		/// </summary>
		public int ParaData(int TSyain, int TPara)
		{
			return this.ParaData(TSyain, TPara, GameForm.SyainJobType[TSyain]);
		}

		public int ParaData(int TSyain, int TPara, int TJobType)
		{
			return this.ParaData(TSyain, TPara, TJobType, 0);
		}

		/// <summary>
		/// The base parameter plus TPlusLV is scaled by the job type's percentage with integer
		/// division. A match bonus is added only when SyainJobMuchP equals the job type's
		/// JobTypePoint. Education points and TPlusEDU are added next, and the result is clamped to
		/// 1..999. For example, base 200 at 80% gives 160, a case-1 match on TPara 0 adds 40, and
		/// education 15 gives 215.
		/// </summary>
		public int ParaData(int TSyain, int TPara, int TJobType, int TPlusLV, int TPlusEDU = 0)
		{
			int score = 0;
			score = (GameForm.SyainPara[TSyain][TPara] + TPlusLV) * GameForm.JobTypeParaPer[TJobType][TPara] / 100;
			int[] matchBonus = new int[4];
			if (GameForm.SyainJobMuchP[TSyain] == GameForm.JobTypePoint[TJobType])
			{
				switch (GameForm.SyainJobMuchP[TSyain])
				{
				case 1:
					matchBonus[0] = GameForm.SyainPara[TSyain][0] * 20 / 100;
					break;
				case 2:
					matchBonus[1] = GameForm.SyainPara[TSyain][1] * 20 / 100;
					break;
				case 3:
					matchBonus[2] = GameForm.SyainPara[TSyain][2] * 20 / 100;
					break;
				case 4:
					matchBonus[3] = GameForm.SyainPara[TSyain][3] * 20 / 100;
					break;
				case 5:
					// Case 5 fills bonus slot 2 from parameter 3 at 30%, so it only affects TPara
					// 2.
					matchBonus[2] = GameForm.SyainPara[TSyain][3] * 30 / 100;
					break;
				case 6:
					matchBonus[0] = GameForm.SyainPara[TSyain][0] * 20 / 100;
					matchBonus[1] = GameForm.SyainPara[TSyain][1] * 20 / 100;
					break;
				case 7:
					matchBonus[0] = GameForm.SyainPara[TSyain][0] * 10 / 100;
					matchBonus[1] = GameForm.SyainPara[TSyain][1] * 10 / 100;
					matchBonus[2] = GameForm.SyainPara[TSyain][2] * 10 / 100;
					matchBonus[3] = GameForm.SyainPara[TSyain][3] * 10 / 100;
					break;
				case 8:
					matchBonus[0] = GameForm.SyainPara[TSyain][0] * 30 / 100;
					break;
				case 9:
					matchBonus[0] = GameForm.SyainPara[TSyain][0] * 50 / 100;
					break;
				}
			}
			// matchBonus has four slots, so TPara must be 0..3.
			score += matchBonus[TPara];
			score += GameForm.SyainEduPara[TSyain][TPara];
			score += TPlusEDU;
			if (score < 1)
			{
				score = 1;
			}
			if (score > 999)
			{
				score = 999;
			}
			return score;
		}

		/// <summary>
		/// TMode 0 applies ball t's value, TMode 1 only clears the ball, and TMode 2 applies it,
		/// resets every ParaTime flag and clears the ball. A ball is applied only while
		/// HumanBallTime[t] is positive.
		/// </summary>
		public void CallBallEnd(int t, int TMode)
		{
			if (TMode == 0 || TMode == 2)
			{
				if (GameForm.HumanBallTime[t] > 0)
				{
					// Index 5 subtracts from KikakuPara[4] with a floor of 0 and adds 1 to
					// KaishaData. It adds 1 more while EventCall[25] still has charges, using one
					// charge.
					if (GameForm.HumanBallIndex[t] == 5)
					{
						GameForm.KikakuPara[4] -= GameForm.HumanBallNumber[t];
						if (GameForm.KikakuPara[4] < 0)
						{
							GameForm.KikakuPara[4] = 0;
						}
						GameForm.KaishaData++;
						if (GameForm.EventCall[25] > 0)
						{
							GameForm.EventCall[25]--;
							GameForm.KaishaData++;
						}
						// In TMode 2 these flags are cleared right away by the reset loop below.
						GameForm.ParaTime[6][0] = 1;
					}
					else if (GameForm.HumanBallIndex[t] == 6)
					{
						GameForm.KaishaData += GameForm.HumanBallNumber[t];
						GameForm.ParaTime[6][0] = 1;
					}
					else
					{
						GameForm.KikakuPara[GameForm.HumanBallIndex[t]] += GameForm.HumanBallNumber[t];
						GameForm.ParaTime[GameForm.HumanBallIndex[t]][0] = 1;
						if (GameForm.KikakuPara[GameForm.HumanBallIndex[t]] > 999)
						{
							GameForm.KikakuPara[GameForm.HumanBallIndex[t]] = 999;
						}
						// After the 999 cap, KikakuMode 5 caps by the ZyuchuPara row of
						// KikakuZyuchu, and modes 7 and 8 cap by KikakuNewHardPara.
						if (GameForm.KikakuMode == 5)
						{
							if (GameForm.KikakuPara[GameForm.HumanBallIndex[t]] > GameForm.ZyuchuPara[GameForm.KikakuZyuchu][GameForm.HumanBallIndex[t]])
							{
								GameForm.KikakuPara[GameForm.HumanBallIndex[t]] = GameForm.ZyuchuPara[GameForm.KikakuZyuchu][GameForm.HumanBallIndex[t]];
							}
						}
						else if ((GameForm.KikakuMode == 7 || GameForm.KikakuMode == 8) && GameForm.KikakuPara[GameForm.HumanBallIndex[t]] > GameForm.KikakuNewHardPara[GameForm.HumanBallIndex[t]])
						{
							GameForm.KikakuPara[GameForm.HumanBallIndex[t]] = GameForm.KikakuNewHardPara[GameForm.HumanBallIndex[t]];
						}
					}
				}
			}
			if (TMode == 2)
			{
				for (int i = 0; i < GameForm.ParaTime.Length; i++)
				{
					// Every row uses the length of row 0, so all ParaTime rows are expected to
					// have the same length.
					for (int j = 0; j < GameForm.ParaTime[0].Length; j++)
					{
						GameForm.ParaTime[i][j] = 0;
					}
				}
			}
			// The 999 cap on KaishaData applies in every mode, including TMode 1.
			if (GameForm.KaishaData > 999)
			{
				GameForm.KaishaData = 999;
			}
			if (TMode == 1 || TMode == 2)
			{
				GameForm.HumanBallTime[t] = 0;
				GameForm.HumanBallMode[t] = 0;
			}
		}

		/// <summary>
		/// Returns a weighted blend of two parameters divided by 200, about half of an 80/20
		/// average, with each term truncated on its own. Mode 0 with parameter 0 at 300 and
		/// parameter 1 at 100 gives 120 + 10 = 130. Modes other than 0..3 return 0.
		/// </summary>
		public int CallNouryoku(int TSyainIndex, int TMode)
		{
			int ability = 0;
			if (TMode == 0)
			{
				ability += this.ParaData(TSyainIndex, 0) * 80 / 200;
				ability += this.ParaData(TSyainIndex, 1) * 20 / 200;
			}
			else if (TMode == 1)
			{
				ability += this.ParaData(TSyainIndex, 0) * 20 / 200;
				ability += this.ParaData(TSyainIndex, 1) * 80 / 200;
			}
			else if (TMode == 2)
			{
				ability += this.ParaData(TSyainIndex, 0) * 20 / 200;
				ability += this.ParaData(TSyainIndex, 2) * 80 / 200;
			}
			else if (TMode == 3)
			{
				ability += this.ParaData(TSyainIndex, 0) * 20 / 200;
				ability += this.ParaData(TSyainIndex, 3) * 80 / 200;
			}
			return ability;
		}
	}
}
