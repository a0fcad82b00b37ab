/*
 * Packs the two stored save records into one length-prefixed buffer and uploads it in chunks over
 * HTTP, showing a wait screen and then a sending screen, and can split such a buffer back into its
 * two records. It also draws the office scene's objects back to front with screen culling, the
 * status icons and counters above seated people, and the people with their speech balloons. The
 * touch accessors map masked type codes onto fields of the form, and the remaining members switch
 * capture state, handle the back key and reset everything on logout. SendSaveData and Draw_ share
 * sendState_: both read it to pick a screen, and both can move it from waiting to connecting.
 */
using java.lang;
using java.util;
using bririlin.unity.io;
using bririlin.unity.ui;
using bririlin.unity.util;
using System;
using UnityEngine.SceneManagement;

namespace form {
    public partial class GameForm {
        /// <summary>
        /// Returns a new array holding length bytes copied from data starting at offset; offset
        /// plus length must stay within data.
        /// </summary>
        public byte[] GetBytePart(byte[] data, int offset, int length) {
            var temp = new byte[length];
            JSystem.Arraycopy(data, offset, temp, 0, length);
            return temp;
        }

        /// <summary>
        /// Overload that passes false for allSp.
        /// </summary>
        public void SendSaveData(string text) {
            SendSaveData(text, false);
        }

        public void SendSaveData(string text, bool allSp) {
            // Prepends a platform line and a fixed version line, so the info chunk text starts
            // with "dev=", then "ver202", then the caller's text.
            text = "dev=" + main.NetSystem.PLATFROM_NAME + "\n"
                + "ver" + 202 + "\n" + text;

            // Both soft labels are blanked while the upload screens are shown.
            var canvas = Canvas.GetInstance();
            canvas.SetSoftLabel(0, string.Empty);
            canvas.SetSoftLabel(1, string.Empty);

            // Fields 1, 2, 5, 11, 12 and 13 follow java.util.Calendar numbering (year, zero-based
            // month, day of month, hour of day, minute, second), which is why the month gets 1
            // added.
            JCalendar cld = JCalendar.GetInstance();
            cld.SetTime(new JDate(JSystem.CurrentTimeMillis()));
            string datec = string.Empty + cld.Get(1);
            string datet = string.Empty + (cld.Get(2) + 1);
            // Each part below ten is padded to two digits, so 7 becomes "07".
            if (StringEx.Length(datet) == 1) {
                datet = "0" + datet;
            }
            string aname = string.Empty + cld.Get(5);
            if (StringEx.Length(aname) == 1) {
                aname = "0" + aname;
            }
            string hodate = string.Empty + cld.Get(11);
            if (StringEx.Length(hodate) == 1) {
                hodate = "0" + hodate;
            }
            string szdate = string.Empty + cld.Get(12);
            if (StringEx.Length(szdate) == 1) {
                szdate = "0" + szdate;
            }
            string msdate = string.Empty + cld.Get(13);
            if (StringEx.Length(msdate) == 1) {
                msdate = "0" + msdate;
            }
            // Builds a stamp of the form year.MM.dd_HH.mm.ss, computed once so that every chunk of
            // this upload carries the same stamp.
            string date = string.Empty + datec + "." + datet + "." + aname + "_" + hodate + "." + szdate + "." + msdate + string.Empty;

            // The flag keeps the record store error from being appended to text more than once,
            // because a failed pass can re-enter the connecting state and call Correct_SaveData
            // again.
            bool errorAppended = false;
            sendState_ = SENDSTATE_WAIT;

            // Clearing the key buffer first means a key press made before this screen cannot count
            // as the pulse that starts the upload.
            canvas.ClearKeyBuffer();

            // Polls until the upload finishes or a retry dialog returns 8. Each pass updates key
            // state, handles the current sendState_, and sleeps 100 ms unless the pass ends the
            // method.
            for (; ; ) {
                canvas.DecideKeyState();
                try {
                    // In the waiting state the prompt is drawn, and a pulse of the key mask
                    // 1048576 moves the state to connecting for the next pass.
                    if (sendState_ == SENDSTATE_WAIT) {
                        Draw_(0, 0);

                        if (canvas.CheckKeyPulse(1048576)) {
                            sendState_ = SENDSTATE_CONNECTING;
                        }
                    } else if (sendState_ == SENDSTATE_CONNECTING) {
                        Draw_(0, 0);

                        sbyte[] bytes = null;
                        try {
                            // A read failure is logged, and its text is added to the report that
                            // is sent in the info chunk.
                            bytes = Correct_SaveData();
                        } catch (Exception e) {
                            Log.Info(e);
                            if (!errorAppended) {
                                text = text + "\nRecordStore[" + e.ToString() + "]";
                            }
                            errorAppended = true;
                        }

                        // Base upload URL with fixed query values, the configured PID and the
                        // version; Post appends the per-chunk file, index and date.
                        string url = main.NetSystem.SP_OUT_URL + "save.php?uid=1&sid=PL91&gm=" + cfg.MyConfig.PID + "&ver=" + 202;

                        // Chunk count is the ceiling of bytes.Length / SIZE plus one info slot.
                        // For example, if SIZE were 1000 and bytes.Length were 2500, (2500 + 999)
                        // / 1000 = 3, giving 4 entries: info, 1000, 1000 and 500 bytes.
                        var data = new byte[(bytes.Length + SIZE - 1) / SIZE + 1][];
                        var files = new string[data.Length];
                        var indices = new string[files.Length];

                        // Entry 0 is the info chunk: KaishaName on the first line, followed by the
                        // report text, sent as file "info" with index "0".
                        data[0] = java.lang.StringEx.GetBytes(KaishaName + "\n" + text);
                        files[0] = "info";
                        indices[0] = "0";

                        int offset = 0;

                        // Slices the packed save data in order. Every chunk is SIZE bytes except
                        // the last one, which takes the remainder.
                        for (int i1 = 0; i1 < data.Length - 1; i1++) {
                            int length = bytes.Length - offset;
                            if (length > SIZE) {
                                length = SIZE;
                            }

                            int i2 = i1 + 1;
                            data[i2] = new byte[length];
                            JSystem.Arraycopy(bytes, offset, data[i2], 0, length);
                            files[i2] = "save";
                            // Save chunks are numbered from 0 on their own, separate from the info
                            // entry, so slot i2 carries index i1, which is i2 - 1.
                            indices[i2] = JString.ValueOf(i1);
                            offset += length;
                        }

                        // Chunks are sent strictly in order. A failed chunk opens a retry dialog:
                        // a result of 8 abandons the whole upload without the completion dialog,
                        // and any other result resends the same chunk. Chunks that were already
                        // sent are not sent again.
                        for (int i = 0; i < data.Length; i++) {
                            bool succeed = false;

                            while (!succeed) {
                                Draw_(i, data.Length);
                                try {
                                    Post(url, files[i], indices[i], date, data[i]);
                                    succeed = true;
                                } catch (Exception e) {
                                    var dialogE = new Dialog(3, "ｴﾗｰ");
                                    dialogE.SetText("エラーが発生しました。" + "リトライしますか？");

                                    if (dialogE.Show() == 8) {
                                        return;
                                    }
                                }
                            }
                        }

                        // The completion dialog is shown only after every chunk has been posted,
                        // and the break then ends the polling loop.
                        var dialogC = new Dialog(0, "完了");
                        dialogC.SetText("送信を完了しました。\nご協力ありがとうございます。" + "\n" + "今後もサンプルランドを宜しくお願い致します。");
                        dialogC.Show();

                        break;
                    }

                    JThread.Sleep(100);
                } catch (Exception e) {
                    // Any other exception in a pass shows the same retry dialog. A result of 8
                    // ends the loop; otherwise the loop repeats from the current sendState_, and
                    // in the connecting state that rebuilds all chunks and sends them again from
                    // the info chunk.
                    var dialog = new Dialog(3, "ｴﾗｰ");
                    dialog.SetText("エラーが発生しました。" + "リトライしますか？");

                    if (dialog.Show() == 8) {
                        break;
                    }
                }
            }

        }

        /// <summary>
        /// Delegates straight to the base form's Draw; now and max do not affect what is drawn.
        /// </summary>
        private void Draw(int now, int max, Graphics g) {
            base.Draw(g);
        }

        /// <summary>
        /// Paints the upload screen for the current sendState_ over a 240x240 area. In the waiting
        /// state it also checks the key pulse, so either this method or the loop in SendSaveData
        /// can move the state to connecting.
        /// </summary>
        private void Draw_(int now, int max) {
            string str;
            var canvas = Canvas.GetInstance();
            var g = canvas.BeginPaint();

            if (sendState_ == SENDSTATE_WAIT) {
                Font font = g.GetFont(null);
                g.SetColor(Graphics.GetColorOfRGB(0, 0, 64));
                g.FillRect(0, 0, 240, 240);

                g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));

                str = "決定キーを押すと送信を開始します。";
                // 120 - width / 2 centres the text horizontally in the 240-pixel-wide area.
                g.DrawString(str, 120 - font.StringWidth(str) / 2, 100);

                int input = canvas.GetKeyState();

                if (canvas.CheckKeyPulse(1048576)) {
                    sendState_ = SENDSTATE_CONNECTING;
                }
            } else if (sendState_ == SENDSTATE_CONNECTING) {
                Font font = g.GetFont(null);
                g.SetColor(Graphics.GetColorOfRGB(0, 0, 64));
                g.FillRect(0, 0, 240, 240);

                g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));

                str = "セーブデータの送信中...";
                g.DrawString(str, 120 - font.StringWidth(str) / 2, 100 );

                str = "電源キーを押さないでください。";
                // The warning not to press the power key is drawn on a second line, 16 pixels
                // below the first.
                g.DrawString(str, 120 - font.StringWidth(str) / 2, 100 + 16);
            }
        }

        /// <summary>
        /// Sends one chunk as the body of Http.Connect to the base URL plus file, index and the
        /// date in parentheses. Any exception propagates to the retry handling in SendSaveData.
        /// </summary>
        private void Post(string url, string file, string index, string date, byte[] data) {
            Http.Connect(url + "&file=" + file + "&index=" + index + "&date=(" + date + ")", data, true);
        }

        /// <summary>
        /// Packs records 0 and 1 of record store 0 as [len0][record0][len1][record1], each length 4
        /// bytes little-endian. For example, records of 300 and 20 bytes give 4 + 300 + 4 + 20 =
        /// 328 bytes. Div_SaveData reverses this layout.
        /// </summary>
        public sbyte[] Correct_SaveData() {
            byte[] bytes = null;
            byte[] bytes2 = null;

            var recordStore = RecordStore.OpenRecordStore(0);
            bytes = recordStore.ReadRecord(0);

            bytes2 = recordStore.ReadRecord(1);

            recordStore.CloseRecordStore();

            int index = 0;
            var sizeData = new sbyte[4 + bytes.Length + 4 + bytes2.Length];

            for (int i = 0; i < 4; i++) {
                // Byte i holds bits 8*i to 8*i+7 of the length, so 300 is stored as 0x2C, 0x01,
                // 0x00, 0x00.
                sizeData[index + i] = (sbyte)((bytes.Length >> 8 * i) & 0xFF);
            }
            index += 4;
            JSystem.Arraycopy(bytes, 0, sizeData, index, bytes.Length);
            index += bytes.Length;

            for (int i2 = 0; i2 < 4; i2++) {
                sizeData[index + i2] = (sbyte)((bytes2.Length >> 8 * i2) & 0xFF);
            }

            index += 4;
            JSystem.Arraycopy(bytes2, 0, sizeData, index, bytes2.Length);
            return sizeData;
        }

        /// <summary>
        /// Splits a buffer in the Correct_SaveData layout back into its two records. The lengths
        /// are read from the data itself, so data must really contain the bytes they declare.
        /// </summary>
        public byte[][] Div_SaveData(byte[] data) {
            var records = new byte[2][];

            int index = 0;

            int length = 0;
            for (int i = 0; i < 4; i++) {
                // Rebuilds the little-endian length by masking each byte to 0..255 and shifting it
                // into place, so 0x2C, 0x01, 0, 0 gives 44 | 256 = 300.
                length = length | (data[index + i] & 0xFF) << 8 * i;
            }
            index += 4;

            records[0] = new byte[length];
            JSystem.Arraycopy(data, index, records[0], 0, records[0].Length);

            index += records[0].Length;

            int secondLength = 0;
            for (int j = 0; j < 4; j++) {
                secondLength = secondLength | (data[index + j] & 0xFF) << 8 * j;
            }
            index += 4;

            records[1] = new byte[secondLength];
            JSystem.Arraycopy(data, index, records[1], 0, records[1].Length);

            return records;
        }

        /// <summary>
        /// Draws all scene objects in the order held in ObjecUpDown, sorted by Y + SY so that lower
        /// objects are painted over higher ones. Each object is drawn according to its ObjecSyurui
        /// kind, and every blit adds one to DebugDrawMax.
        /// </summary>
        public void DrawObj(Graphics g) {
            // A nonzero ObjecRefresh resets the order to 0..ObjecMax-1 before sorting, so the
            // order is rebuilt from scratch rather than adjusted from the last frame.
            if (ObjecRefresh != 0) {
                for (int i = 0; i < ObjecMax; i++) {
                    ObjecUpDown[i] = (short)i;
                }
                ObjecRefresh = 0;
            }

            // Insertion sort on Y + SY. It stops at the first pair already in order and keeps
            // equal keys in their current order, so an order that is nearly sorted from the
            // previous frame costs little.
            for (int i = 0; i < ObjecMax; i++) {
                for (int j = i; j > 0; j--) {
                    if (ObjecY[ObjecUpDown[j]] + ObjecSY[ObjecUpDown[j]] < ObjecY[ObjecUpDown[j - 1]] + ObjecSY[ObjecUpDown[j - 1]]) {
                        int temp = ObjecUpDown[j - 1];
                        ObjecUpDown[j - 1] = ObjecUpDown[j];
                        ObjecUpDown[j] = (short)temp;
                    } else {
                        break;
                    }
                }
            }
            int humanCount = 0;
            // On screens wider than 240 the horizontal cull band widens equally on both sides. For
            // example, a game width of 320 gives a margin of 40, so x must overlap the range -40
            // to 280. Narrower screens clamp the margin to 0.
            int sideMargin = (view_.GetGameWidth() - 240) / 2;
            if (sideMargin < 0) {
                sideMargin = 0;
            }
            int cullLeft = -sideMargin;
            int cullRight = 240 + sideMargin;
            DebugDrawMax = 0;
            for (int i = 0; i < ObjecMax; i++) {
                // An object is drawn only when it is enabled, visible, and its box overlaps the
                // horizontal band and the vertical range 0 to 240.
                if (ObjecEnabled[ObjecUpDown[i]] == 1 && ObjecVisible[ObjecUpDown[i]] == 1 && ObjecX[ObjecUpDown[i]] + ObjecZX[ObjecUpDown[i]] + ObjecWX[ObjecUpDown[i]] > cullLeft && ObjecX[ObjecUpDown[i]] + ObjecZX[ObjecUpDown[i]] < cullRight && ObjecY[ObjecUpDown[i]] + ObjecZY[ObjecUpDown[i]] + ObjecWY[ObjecUpDown[i]] > 0 && ObjecY[ObjecUpDown[i]] + ObjecZY[ObjecUpDown[i]] < 240) {
                    // Kinds 0, 3, 4, 5 and 6 take the furniture path and kind 1 takes the person
                    // path; no other kind is drawn.
                    if (ObjecSyurui[ObjecUpDown[i]] == 0 || ObjecSyurui[ObjecUpDown[i]] == 3 || ObjecSyurui[ObjecUpDown[i]] == 4 || ObjecSyurui[ObjecUpDown[i]] == 5 || ObjecSyurui[ObjecUpDown[i]] == 6) {
                        // A kind 4 object with an owner shows a 4-frame strip while that person's
                        // ball mode is 2 and the time is between 1 and 95. The frame is time / 2 %
                        // 4, so time 10 picks frame 1 at source x 141.
                        if (ObjecSyurui[ObjecUpDown[i]] == 4 && ObjecPoint[ObjecUpDown[i]] >= 0) {
                            int ballHuman = ObjecPoint[ObjecUpDown[i]];
                            if (HumanBallMode[ballHuman] == 2 && HumanBallTime[ballHuman] > 0 && HumanBallTime[ballHuman] <= 95) {
                                DrawImage(g, imgMain, ObjecX[ObjecUpDown[i]] + ObjecZX[ObjecUpDown[i]] + 6 - 17, ObjecY[ObjecUpDown[i]] + ObjecZY[ObjecUpDown[i]] - 36, 108 + HumanBallTime[ballHuman] / 2 % 4 * 33, 175, 33, 65);
                                DebugDrawMax++;
                            }
                        }
                        // Kind 3 has no image of its own here; kinds 4 and 5 blit from
                        // imgBihin_[1] and imgBihin_[2], and kinds 0 and 6 blit from
                        // imgFloorParts.
                        if (ObjecSyurui[ObjecUpDown[i]] >= 3 && ObjecSyurui[ObjecUpDown[i]] <= 5) {
                            if (ObjecSyurui[ObjecUpDown[i]] >= 4) {
                                DrawImage(g, imgBihin_[ObjecSyurui[ObjecUpDown[i]] - 3], ObjecX[ObjecUpDown[i]] + ObjecZX[ObjecUpDown[i]], ObjecY[ObjecUpDown[i]] + ObjecZY[ObjecUpDown[i]], ObjecCX[ObjecUpDown[i]], ObjecCY[ObjecUpDown[i]], ObjecWX[ObjecUpDown[i]], ObjecWY[ObjecUpDown[i]]);
                                DebugDrawMax++;
                            }
                        } else {
                            DrawImage(g, imgFloorParts, ObjecX[ObjecUpDown[i]] + ObjecZX[ObjecUpDown[i]], ObjecY[ObjecUpDown[i]] + ObjecZY[ObjecUpDown[i]], ObjecCX[ObjecUpDown[i]], ObjecCY[ObjecUpDown[i]], ObjecWX[ObjecUpDown[i]], ObjecWY[ObjecUpDown[i]]);
                            DebugDrawMax++;
                        }
                        // For a chair, ObjecPoint leads to its chair slot, ChairMainObjec to that
                        // chair's main object, and that object's ObjecPoint to the seated person.
                        // A negative value means the seat is empty.
                        if (ObjecSyurui[ObjecUpDown[i]] == 3 && ObjecPoint[ChairMainObjec[ObjecPoint[ObjecUpDown[i]]]] >= 0) {
                            int seatedHuman = ObjecPoint[ChairMainObjec[ObjecPoint[ObjecUpDown[i]]]];
                            if (HumanStop[seatedHuman] == 1) {
                                // The PC screen overlay is drawn only for a stopped person at
                                // seats 3, 4, 7 or 8. Entries 11 and 12 of the PC row give the
                                // position offset, 13 and 14 the source, and 15 and 16 the size.
                                if (HumanNowPoint[seatedHuman] == 3 || HumanNowPoint[seatedHuman] == 4 || HumanNowPoint[seatedHuman] == 7 || HumanNowPoint[seatedHuman] == 8) {
                                    // The frame is HumanDevProcess / 200, and frame n uses source
                                    // row n - 1. For example, 450 gives frame 2, which is one
                                    // frame height down; values below 200 draw nothing.
                                    if (HumanDevProcess[seatedHuman] / 200 > 0 && PCImgData[KaishaPC][11] > 0 && PCImgData[KaishaPC][12] > 0) {
                                        DrawImage(g, imgBihin_[0], ObjecX[PCObjec[HumanNowPoint[seatedHuman]]] + ObjecZX[PCObjec[HumanNowPoint[seatedHuman]]] + PCImgData[KaishaPC][11], ObjecY[PCObjec[HumanNowPoint[seatedHuman]]] + ObjecZY[PCObjec[HumanNowPoint[seatedHuman]]] + PCImgData[KaishaPC][12], PCImgData[KaishaPC][13], PCImgData[KaishaPC][14] + (HumanDevProcess[seatedHuman] / 200 - 1) * PCImgData[KaishaPC][16], PCImgData[KaishaPC][15], PCImgData[KaishaPC][16]);
                                        DebugDrawMax++;
                                    }
                                }
                            }
                            // While HumanBallTime is positive, a status icon, and optionally a
                            // counter, rises above the seat.
                            if (HumanBallTime[seatedHuman] > 0) {
                                int bubbleX = ObjecX[ObjecUpDown[i]] + ObjecZX[ObjecUpDown[i]];
                                int bubbleY = ObjecY[ObjecUpDown[i]] + ObjecZY[ObjecUpDown[i]] - 12;
                                if (HumanNowPoint[seatedHuman] >= 0 && HumanNowPoint[seatedHuman] <= 8) {
                                    // For seats 0 to 8, kind 1 puts the bubble at the desk
                                    // position offset by (+15, -10) and any other kind uses (+20,
                                    // -8). In offices 0 and 1, seat 0 switches to kind 1.
                                    int[] deskOffsetKind = new int[]
                                    {
                                        2,
                                        1,
                                        1,
                                        0,
                                        0,
                                        1,
                                        1,
                                        0,
                                        0
                                    };
                                    if (KaishaOffice == 0 || KaishaOffice == 1) {
                                        deskOffsetKind[0] = 1;
                                    }
                                    if (deskOffsetKind[HumanNowPoint[seatedHuman]] == 1) {
                                        bubbleX = DeskZahyou[KaishaOffice][HumanNowPoint[seatedHuman]][0] + 15;
                                        bubbleY = DeskZahyou[KaishaOffice][HumanNowPoint[seatedHuman]][1] - 10;
                                    } else {
                                        bubbleX = DeskZahyou[KaishaOffice][HumanNowPoint[seatedHuman]][0] + 20;
                                        bubbleY = DeskZahyou[KaishaOffice][HumanNowPoint[seatedHuman]][1] - 8;
                                    }
                                }
                                int iconRise = 0;
                                int styleRow = 0;
                                // Ball index 4 selects the second style row for both the
                                // multiplier mark and the digit sprites.
                                if (HumanBallIndex[seatedHuman] == 4) {
                                    styleRow = 1;
                                }
                                // TUp_1 is a shared static table of upward offsets by time,
                                // created on first use. Times past its end reuse the last entry,
                                // 19.
                                if (main.Anim.TUp_1 == null) {
                                    main.Anim.TUp_1 = new int[]
                                    {
                                        0,
                                        4,
                                        8,
                                        12,
                                        16,
                                        18,
                                        20,
                                        22,
                                        23,
                                        24,
                                        24,
                                        23,
                                        22,
                                        21,
                                        20,
                                        19
                                    };
                                }
                                // Estimated counter width is the font width scaled by 7/6, so a
                                // text width of 12 gives 14.
                                int countWidth = font.StringWidth(HumanBallNumber[seatedHuman] + string.Empty) / 6 * 7;
                                int shiftX = 0;
                                // For modes 0 and 1 with a count above 1, the bubble moves 10
                                // pixels left to make room for the counter.
                                if (HumanBallNumber[seatedHuman] > 1 && HumanBallMode[seatedHuman] <= 1) {
                                    shiftX = -10;
                                }
                                // When the bubble's right edge reaches 240, shiftX moves it left
                                // by the overflow. For example, bubbleX 210, countWidth 14 and
                                // shiftX 0 give 250, so shiftX becomes -10.
                                if (bubbleX + 2 + 2 + 15 + countWidth + shiftX + 7 >= 240) {
                                    shiftX -= -240 + (bubbleX + 2 + 2 + 15 + countWidth + shiftX + 7);
                                }
                                if (HumanBallMode[seatedHuman] <= 1) {
                                    // The offset is negated so the icon moves up. For example,
                                    // time 5 gives a rise of -18.
                                    if (HumanBallTime[seatedHuman] < main.Anim.TUp_1.Length) {
                                        iconRise = -main.Anim.TUp_1[HumanBallTime[seatedHuman]];
                                    } else {
                                        iconRise = -main.Anim.TUp_1[main.Anim.TUp_1.Length - 1];
                                    }
                                    // Ball index 5 animates by time: two 18x18 frames up to time
                                    // 12, then three 33x26 frames from bugEff_ up to time 21.
                                    if (HumanBallIndex[seatedHuman] == 5) {
                                        if (HumanBallTime[seatedHuman] <= 8) {
                                            DrawImage(g, imgMain, bubbleX + 2 + shiftX, bubbleY + iconRise + 2, 204, 111, 18, 18);
                                        } else if (HumanBallTime[seatedHuman] <= 12) {
                                            DrawImage(g, imgMain, bubbleX + 2 + shiftX, bubbleY + iconRise + 2, 222, 111, 18, 18);
                                        } else if (HumanBallTime[seatedHuman] <= 15) {
                                            DrawImage(g, bugEff_, bubbleX + 2 - 7 + shiftX, bubbleY + iconRise - 2, 0, 0, 33, 26);
                                        } else if (HumanBallTime[seatedHuman] <= 18) {
                                            DrawImage(g, bugEff_, bubbleX + 2 - 7 + shiftX, bubbleY + iconRise - 2, 33, 0, 33, 26);
                                        } else if (HumanBallTime[seatedHuman] <= 21) {
                                            DrawImage(g, bugEff_, bubbleX + 2 - 7 + shiftX, bubbleY + iconRise - 2, 66, 0, 33, 26);
                                        }
                                        DebugDrawMax++;
                                    } else {
                                        // Icons lie on a grid 6 across, each 18 pixels wide. For
                                        // example, index 7 uses source (150, 129).
                                        DrawImage(g, imgMain, bubbleX + 2 + shiftX, bubbleY + iconRise + 2, 132 + HumanBallIndex[seatedHuman] % 6 * 18, 111 + HumanBallIndex[seatedHuman] / 6 * 18, 18, 18);
                                        DebugDrawMax++;
                                    }
                                    // The multiplier mark lags the icon by one time step, and any
                                    // index below 0 uses entry 0. For example, at time 5 the icon
                                    // rises 18 and the mark rises 16.
                                    int trailRise = 0;
                                    if (HumanBallTime[seatedHuman] - 1 < main.Anim.TUp_1.Length) {
                                        if (HumanBallTime[seatedHuman] - 1 < 0) {
                                            trailRise = -main.Anim.TUp_1[0];
                                        } else {
                                            trailRise = -main.Anim.TUp_1[HumanBallTime[seatedHuman] - 1];
                                        }
                                    } else {
                                        trailRise = -main.Anim.TUp_1[main.Anim.TUp_1.Length - 1];
                                    }
                                    // In modes 0 and 1, the multiplier mark and the count appear
                                    // only when the count is above 1.
                                    if (HumanBallNumber[seatedHuman] > 1) {
                                        DrawImage(g, imgMain, bubbleX + 2 + 17 + shiftX, bubbleY + trailRise + 2 + 4 + 2, 89 + styleRow * 14, 87, 7, 7);
                                        DebugDrawMax++;
                                        trailRise = 0;
                                        if (HumanBallTime[seatedHuman] - 2 < main.Anim.TUp_1.Length) {
                                            if (HumanBallTime[seatedHuman] - 2 < 0) {
                                                trailRise = -main.Anim.TUp_1[0];
                                            } else {
                                                trailRise = -main.Anim.TUp_1[HumanBallTime[seatedHuman] - 2];
                                            }
                                        } else {
                                            trailRise = -main.Anim.TUp_1[main.Anim.TUp_1.Length - 1];
                                        }
                                        // Digits are 7x10 sprites starting at source x 168. The
                                        // ones digit is drawn at the right and the tens digit 7
                                        // pixels to its left, so only the last two digits of the
                                        // count appear.
                                        DrawImage(g, imgMain, bubbleX + 2 + 2 + 15 + countWidth + shiftX, bubbleY + trailRise + 2 + 4, 168 + HumanBallNumber[seatedHuman] % 10 * 7, 91 + 10 * styleRow, 7, 10);
                                        DebugDrawMax++;
                                        if (HumanBallNumber[seatedHuman] >= 10) {
                                            DrawImage(g, imgMain, bubbleX + 2 + 2 + 15 - 7 + countWidth + shiftX, bubbleY + trailRise + 2 + 4, 168 + HumanBallNumber[seatedHuman] / 10 % 10 * 7, 91 + 10 * styleRow, 7, 10);
                                            DebugDrawMax++;
                                        }
                                    }
                                } else {
                                    // For modes above 1, the icon sits 2 pixels further left. The
                                    // mark and digits lag two time steps and are drawn even when
                                    // the count is 1.
                                    if (HumanBallTime[seatedHuman] < main.Anim.TUp_1.Length) {
                                        iconRise = -main.Anim.TUp_1[HumanBallTime[seatedHuman]];
                                    } else {
                                        iconRise = -main.Anim.TUp_1[main.Anim.TUp_1.Length - 1];
                                    }
                                    DrawImage(g, imgMain, bubbleX + 2 + shiftX - 2, bubbleY + iconRise + 2, 132 + HumanBallIndex[seatedHuman] % 6 * 18, 111 + HumanBallIndex[seatedHuman] / 6 * 18, 18, 18);
                                    DebugDrawMax++;
                                    int trailRise = 0;
                                    if (HumanBallTime[seatedHuman] - 2 < main.Anim.TUp_1.Length) {
                                        if (HumanBallTime[seatedHuman] - 2 < 0) {
                                            trailRise = -main.Anim.TUp_1[0];
                                        } else {
                                            trailRise = -main.Anim.TUp_1[HumanBallTime[seatedHuman] - 2];
                                        }
                                    } else {
                                        trailRise = -main.Anim.TUp_1[main.Anim.TUp_1.Length - 1];
                                    }
                                    DrawImage(g, imgMain, bubbleX + 2 + 17 + shiftX, bubbleY + trailRise + 2 + 4 + 2, 89 + styleRow * 14, 87, 7, 7);
                                    DebugDrawMax++;
                                    DrawImage(g, imgMain, bubbleX + 2 + 2 + 15 + countWidth + shiftX, bubbleY + trailRise + 2 + 4, 168 + HumanBallNumber[seatedHuman] % 10 * 7, 91 + 10 * styleRow, 7, 10);
                                    DebugDrawMax++;
                                    if (HumanBallNumber[seatedHuman] >= 10) {
                                        DrawImage(g, imgMain, bubbleX + 2 + 2 + 15 - 7 + countWidth + shiftX, bubbleY + trailRise + 2 + 4, 168 + HumanBallNumber[seatedHuman] / 10 % 10 * 7, 91 + 10 * styleRow, 7, 10);
                                        DebugDrawMax++;
                                    }
                                }
                            }
                        }
                    } else if (ObjecSyurui[ObjecUpDown[i]] == 1) {
                        humanCount++;
                        int point = ObjecPoint[ObjecUpDown[i]];
                        // While a person is drawn, clipping is narrowed to a VIEW_W-wide strip
                        // centred in 240 and adjusted by the graphics origin. It is reset to (0,
                        // 0, VIEW_W, VIEW_H) afterwards.
                        g.SetClip((240 - VIEW_W) / 2 - g.GetOriginX(), 0, VIEW_W, VIEW_H);
                        if (HumanFukiTime[point] > 0) {
                            int fukidashiId = HumanFukiIndex[point];
                            // The balloon is anchored 7 pixels left of the object's right edge,
                            // with the graphics origin X added.
                            int fukiX = ObjecX[ObjecUpDown[i]] + ObjecZX[ObjecUpDown[i]] + ObjecWX[ObjecUpDown[i]] - 7 + g.GetOriginX();
                            int fukiY = ObjecY[ObjecUpDown[i]] + ObjecZY[ObjecUpDown[i]];
                            DrawFukidashi(g, fukiX, fukiY, fukidashiId, HumanFukiTime[point], 0);
                        }
                        int bodyG = HumanBodyG[point];
                        int humanX = ObjecX[ObjecUpDown[i]] + ObjecZX[ObjecUpDown[i]];
                        int humanY = ObjecY[ObjecUpDown[i]] + ObjecZY[ObjecUpDown[i]];
                        // A person is skipped when y is 199 or more, or when both x is at most 15
                        // and y is at most 50.
                        if (ObjecY[ObjecUpDown[i]] + ObjecZY[ObjecUpDown[i]] < 199) {
                            if (ObjecX[ObjecUpDown[i]] + ObjecZX[ObjecUpDown[i]] > 15 || ObjecY[ObjecUpDown[i]] + ObjecZY[ObjecUpDown[i]] > 50) {
                                DrawHuman(g, ObjecX[ObjecUpDown[i]] + ObjecZX[ObjecUpDown[i]], ObjecY[ObjecUpDown[i]] + ObjecZY[ObjecUpDown[i]], HumanFaceG[point], HumanBodyG[point], ObjecAnime[ObjecUpDown[i]]);
                            }
                        }
                        g.SetClip(0, 0, VIEW_W, VIEW_H);
                    }
                }
            }
        }

        public override int GetTouchValue(int type, int index) {
            // Only the upper 16 bits of type select the value, so for example 131072 + 5 is
            // treated as 131072.
            type = ((int)((long)type & 4294901760L));
            switch (type) {
                case 131072:
                    return select_;
                case 1638400:
                    return MenuSubY;
                case 786432:
                    return YesNoX;
                case 917504:
                    return StatusY;
                case 851968:
                    return StatusX;
                case 983040:
                    // Type 983040 returns StatusX for index 0 and StatusY for any other index.
                    return (index == 0) ? StatusX : StatusY;
                case 1048576:
                    return FormY;
                case 1114112:
                    return EventYesNo;
                case 1179648:
                    return ModeForm;
                case 1245184:
                    return MenuSubY;
                case 1310720:
                    // The flag is returned as 1 or 0, and SetTouchValue treats only 1 as true.
                    return bottomBarScrollMode_ ? 1 : 0;
                case 458752:
                    return GameSpeed;
                case 1376256:
                    return SoundVolume[0];
                case 1441792:
                    return SoundVolume[1];
                case 1769472:
                    return twitted_;
                default:
                    return base.GetTouchValue(type, index);
            }
        }

        public override void SetTouchValue(int type, int value) {
            // Uses the same upper-16-bit mask as GetTouchValue, so both accessors match the same
            // codes.
            type = ((int)((long)type & 4294901760L));
            switch (type) {
                case 131072:
                    select_ = value;
                    return;
                case 65536:
                    // Type 65536 simulates a key click on bit value, so a value of 4 clicks the
                    // key mask 16.
                    canvas_.KeyClick(1 << value);
                    return;
                case 786432:
                    YesNoX = value;
                    return;
                case 917504:
                    StatusY = value;
                    return;
                case 851968:
                    StatusX = value;
                    return;
                case 983040:
                    // The value packs StatusX in bits 8 to 15 and StatusY in bits 0 to 7, so
                    // 0x0305 sets X to 3 and Y to 5.
                    StatusX = (value & 65280) >> 8;
                    StatusY = (value & 255);
                    return;
                case 1048576:
                    FormY = value;
                    return;
                case 1114112:
                    EventYesNo = value;
                    return;
                case 1179648:
                    ModeForm = value;
                    return;
                case 1245184:
                    MenuSubY = value;
                    return;
                case 1310720:
                    bottomBarScrollMode_ = value == 1;
                    return;
                case 458752:
                    GameSpeed = value;
                    return;
                case 1376256:
                    // Volume, mute and the SoundPlayer refresh are applied only when the level
                    // actually changes.
                    if (SoundVolume[0] != value) {
                        SoundVolume[0] = value;
                        // Levels scale by 51, so 5 maps to 255, and 0 mutes.
                        SoundPlayer.GetInstance().SetVolume(0, SoundVolume[0] * main.AppData.VOLUME_UNIT);
                        SoundPlayer.GetInstance().SetMute(0, SoundVolume[0] == 0);
                        SoundPlayer.GetInstance().ReflectVolumeAndMute();
                    }
                    return;
                case 1441792:
                    if (SoundVolume[1] != value) {
                        SoundVolume[1] = value;
                        SoundPlayer.GetInstance().SetVolume(1, SoundVolume[1] * main.AppData.VOLUME_UNIT);
                        SoundPlayer.GetInstance().SetMute(1, SoundVolume[1] == 0);
                        SoundPlayer.GetInstance().ReflectVolumeAndMute();
                        // Only channel 1 also calls SoundPlay(1, 3) after its level is applied.
                        SoundPlay(1, 3);
                    }
                    return;
                case 1769472:
                    twitted_ = value;
                    break;
                default:
                    base.SetTouchValue(type, value);
                    break;
            }
        }

        /// <summary>
        /// Returns immediately without doing anything.
        /// </summary>
        public static void Isyoku_Go_Store() {
            return;
        }


        /// <summary>
        /// Clears the captured flag, enables share unlocking for any unlock_type other than 0, and
        /// then switches to state 1.
        /// </summary>
        public void CaptureMode(int unlock_type) {
            captured_ = false;
            unlockShare_ = unlock_type == 0 ? false : true;

            ChangeState(1);
        }

        /// <summary>
        /// Returns to state 0 and redraws every form through formMan_.
        /// </summary>
        private void FinishCapture() {
            ChangeState(0);

            formMan_.DrawAllForms();
        }

        /// <summary>
        /// True in either of the two capture states.
        /// </summary>
        private bool isCaptureState() {
            return state_ == STATE_CAPTURE || state_ == STATE_CAPTURE_EXE;
        }

        /// <summary>
        /// Looks up the balloon text in fukiList by id, localises and trims it, and draws it at (x,
        /// y) in a Balloon with a fixed colour; time and arg do not change the drawing.
        /// </summary>
        public static void DrawFukidashi(Graphics g, int x, int y, int fukidashiId, int time, int arg = 0) {
            string bubbleText = Language.LT(fukiList[fukidashiId], string.Empty).Trim();
            var balloon = new Balloon(bubbleText, -15972869);
            balloon.Draw(g, x, y);
        }

        /// <summary>
        /// Consumes the back key only in MainMode 3, where it sets KeyFlag to 7; in every other
        /// mode it returns false.
        /// </summary>
        public override bool ProcessBackKey() {
            if (MainMode == 3) {
                KeyFlag = 7;
                return true;
            }
            return false;
        }

        /// <summary>
        /// On the logout event, stops all sounds, resets this form's instance and the AppData
        /// instance, and then loads the scene named "black".
        /// </summary>
        public void OnEvent(string type, object data) {
            if (type == bririlin.common.IEventType.EVENT_ID_LOGOUT) {
                SoundPlayer.GetInstance().StopAll();
                ResetInstance();
                main.AppData.GetInstance().ResetInstance();
                SceneManager.LoadScene("black");
            }
        }
    }
}
