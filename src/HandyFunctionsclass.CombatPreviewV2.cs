using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Web;
using ICSharpCode.SharpZipLib.Zip;
using System.Net.Http;
using Newtonsoft.Json;
using SharpDX.Direct2D1;
using SharpDX.Mathematics.Interop;
using PdfSharp.Fonts;
using PdfSharp.Drawing; // Namespace for XImage, XGraphics, XFont etc.
using PdfSharp.Pdf; // Namespace for PdfDocument
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Runtime.CompilerServices;

namespace WindowsApplication1
{
    public partial class HandyFunctionsclass
    {

        public SimpleStringList CombatPreviewStats_v2(int targetX, int targetY)
        {
            int entryId, entryCount, entryMod, ammoMod, ammoWeight, decidedBattles, undecidedBattles;
            UnitList savedUnits;
            int failures, fuelMod, fuelWeight, side, sampleWeight, idx;
            sampleWeight = 0;
            int category = -1, pos, killedAtt = 0, killedDef = 0, simRuns, run, swapped;
            int[] power;
            SimpleStringList result, detail;
            int retreatAtt = 0, retreatDef = 0;
            string title;
            string verb = null;
            string text;
            string modText;
            int standoffs, successes, supplyMod, supplyWeight, landscapeWeight, readinessAttMod, readinessHpMod, experienceAttWeight, experienceHpWeight, experienceAttMod, experienceHpMod, landscapeMod, riverWeight, riverMod, concentricWeight, concentricMod, entrenchWeight, entrenchMod, readinessAttWeight, readinessHpWeight, swapData, swapData2, swapData3;
            int[] atkModSum = new int[100];
            int[] hpModSum;
            int[] atkModWeight = new int[100];
            hpModSum = new int[100];
            int[] hpModWeight = new int[100];
            result = new SimpleStringList();
            detail = new SimpleStringList();

            if (game.EditObj.TempUnitList.counter == -1)
            {
                return result;
            }

            savedUnits = new UnitList();
            for (idx = 0; idx <= game.EditObj.TempUnitList.counter; idx++)
            {
                savedUnits.add(game.EditObj.TempUnitList.unr[idx], game.EditObj.TempUnitList.data[idx], game.EditObj.TempUnitList.data2[idx], game.EditObj.TempUnitList.data3[idx]);
            }

            for (idx = 0; idx <= game.EditObj.TempUnitList.counter - 1; idx++)
            {
                swapped = 0;
                for (pos = 0; pos <= game.EditObj.TempUnitList.counter - 1; pos++)
                {
                    if (game.EditObj.TempUnitList.unr[pos] > game.EditObj.TempUnitList.unr[pos + 1])
                    {
                        swapped = 1;
                        int swapUnr;
                        swapUnr = game.EditObj.TempUnitList.unr[pos + 1];
                        swapData = game.EditObj.TempUnitList.data[pos + 1];

                        swapData2 = game.EditObj.TempUnitList.data2[pos + 1];
                        swapData3 = game.EditObj.TempUnitList.data3[pos + 1];
                        game.EditObj.TempUnitList.unr[pos + 1] = game.EditObj.TempUnitList.unr[pos];
                        game.EditObj.TempUnitList.data[pos + 1] = game.EditObj.TempUnitList.data[pos];

                        game.EditObj.TempUnitList.data2[pos + 1] = game.EditObj.TempUnitList.data2[pos];
                        game.EditObj.TempUnitList.data3[pos + 1] = game.EditObj.TempUnitList.data3[pos];
                        game.EditObj.TempUnitList.unr[pos] = swapUnr;
                        game.EditObj.TempUnitList.data[pos] = swapData;

                        game.EditObj.TempUnitList.data2[pos] = swapData2;
                        game.EditObj.TempUnitList.data3[pos] = swapData3;
                    }
                }

                if (swapped == 0)
                {
                    break;
                }
            }

            simRuns = 7;
            if (game.EditObj.OrderType == 11)
            {
                simRuns = 1;
            }
            standoffs = 0;
            successes = 0;
            failures = 0;
            decidedBattles = 0;
            undecidedBattles = 0;
            for (run = 1; run <= simRuns; run++)
            {
                game.EditObj.combatSim_percentageMod = 100;
                if (simRuns > 1)
                {
                    if (run == 1)
                    {
                        game.EditObj.combatSim_percentageMod = 66;
                    }

                    if (run == 2)
                    {
                        game.EditObj.combatSim_percentageMod = 150;
                    }

                    if (run == 3)
                    {
                        game.EditObj.combatSim_percentageMod = 80;
                    }

                    if (run == 4)
                    {
                        game.EditObj.combatSim_percentageMod = 125;
                    }

                    if (run == 5)
                    {
                        game.EditObj.combatSim_percentageMod = 50;
                    }
                    if (run == 6)
                    {
                        game.EditObj.combatSim_percentageMod = 33;
                    }

                    if (run == 7)
                    {
                        game.EditObj.combatSim_percentageMod = 100;
                    }
                }

                game.TempCombat = new CombatClass(game, true);
                Coordinate target = default(Coordinate);
                target.x = targetX;
                target.y = targetY;
                target.onmap = true;

                DrawMod.RandyNumber = new System.Random((int)System.Math.Round((game.Data.GameID * (game.SelectX + 1)) / (double)((game.SelectY + 1) * run)));
                VBMath.Rnd(-1);
                VBMath.Randomize(System.Math.Round((game.Data.GameID * (game.SelectX + 1)) / (double)((game.SelectY + 1) * run)));
                game.TempCombat.Init(target, 1, game.EditObj.TempUnitList, game.EditObj.OrderType, false, false, false);

                DrawMod.RandyNumber = new System.Random((int)System.Math.Round((game.Data.GameID * (game.SelectX + 1)) / (double)((game.SelectY + 1) * run)));
                VBMath.Rnd(-1);
                VBMath.Randomize(System.Math.Round((game.Data.GameID * (game.SelectX + 1)) / (double)((game.SelectY + 1) * run)));

                int rounds;
                rounds = 1;
                if (game.EditObj.TempUnitList.counter > -1)
                {
                    int maxAp = 0;
                    for (idx = 0; idx <= game.EditObj.TempUnitList.counter; idx++)
                    {
                        int lowestAp = game.HandyFunctionsObj.GetLowestAp(game.EditObj.TempUnitList.unr[idx], false);
                        if (lowestAp > maxAp)
                        {
                            maxAp = lowestAp;
                        }
                    }
                    rounds = (int)System.Math.Round(System.Math.Floor(maxAp / (double)10));
                    if (rounds < 1)
                    {
                        rounds = 1;
                    }
                }

                if (game.Data.Product == 7)
                {
                    rounds = System.Math.Min(5, rounds);
                }

                bool decided;
                decided = false;
                int round;
                for (round = 1; round <= rounds; round++)
                {
                    game.TempCombat.CombatRound = game.TempCombat.CombatRound + 1;
                    game.TempCombat.SetConcentricBonus();
                    game.TempCombat.DoSteps();

                    game.TempCombat.CheckBreakthrough();
                    game.TempCombat.CheckSafeRetreat();
                    game.TempCombat.CheckOrderlyUnitRetreat();
                    game.TempCombat.CheckPanicUnitRetreat();
                    game.TempCombat.CheckCapitulation(true);
                    game.TempCombat.CheckOutOfAP();

                    int attackersLeft;
                    attackersLeft = 0;
                    int defendersLeft;
                    defendersLeft = 0;
                    if (game.Data.Product >= 6 && game.Data.RuleVar[431] > 0.0f && game.TempCombat.CombatType == 3 && game.Data.RuleVar[55] > game.Data.MapObj[0].HexObj[targetX, targetY].MaxRecon)
                    {
                        defendersLeft = defendersLeft + 1;
                    }

                    for (idx = 0; idx <= game.TempCombat.ICounter; idx++)
                    {
                        if (game.TempCombat.IList[idx].IRetreated == 0 & game.TempCombat.IList[idx].IKilled == 0 & game.TempCombat.IList[idx].IAA <= 0)
                        {
                            if (game.TempCombat.IList[idx].IAttacker == 1)
                            {
                                attackersLeft = attackersLeft + 1;
                            }
                            else
                            {
                                defendersLeft = defendersLeft + 1;
                            }
                        }
                    }

                    if (attackersLeft < 1 | defendersLeft < 1)
                    {
                        decided = true;
                        round = 999;
                        if (attackersLeft > 0 & defendersLeft < 1)
                        {
                            successes = successes + 1;
                        }

                        else if (attackersLeft < 1 & defendersLeft > 0)
                        {
                            failures = failures + 1;
                        }

                        else
                        {
                            standoffs = standoffs + 1;
                        }
                    }
                }
                if (decided == true)
                {
                    decidedBattles = decidedBattles + 1;
                }
                else
                {
                    failures = failures + 1;
                    undecidedBattles = undecidedBattles + 1;
                }
            }

            DrawMod.RandyNumber = new System.Random();
            VBMath.Rnd(-1);
            VBMath.Randomize(System.Math.Round(game.Data.GameID * (game.SelectX + 1) / (double)(game.SelectY + 1)));

            SimpleList[] landMods, riverMods, entrenchMods, readyAtkMods, readyHpMods, expAtkMods, expHpMods, ammoMods, fuelMods;
            SimpleList[,] atkMods, hpMods;
            side = 0;
            do
            {
                landscapeWeight = 0;
                landscapeMod = 0;
                riverWeight = 0;
                riverMod = 0;
                concentricWeight = 0;
                concentricMod = 0;
                entrenchWeight = 0;
                entrenchMod = 0;
                readinessAttWeight = 0;
                readinessAttMod = 0;
                readinessHpWeight = 0;
                readinessHpMod = 0;
                experienceAttWeight = 0;
                experienceAttMod = 0;
                experienceHpWeight = 0;
                experienceHpMod = 0;
                supplyMod = 0;
                ammoMod = 0;
                fuelMod = 0;
                supplyWeight = 0;
                ammoWeight = 0;
                fuelWeight = 0;
                landMods = new SimpleList[2];
                landMods[0] = new SimpleList();
                landMods[1] = new SimpleList();
                riverMods = new SimpleList[2];
                riverMods[0] = new SimpleList();
                riverMods[1] = new SimpleList();
                entrenchMods = new SimpleList[2];
                entrenchMods[0] = new SimpleList();
                entrenchMods[1] = new SimpleList();
                readyAtkMods = new SimpleList[2];
                readyAtkMods[0] = new SimpleList();
                readyAtkMods[1] = new SimpleList();
                expAtkMods = new SimpleList[2];
                expAtkMods[0] = new SimpleList();
                expAtkMods[1] = new SimpleList();
                readyHpMods = new SimpleList[2];
                readyHpMods[0] = new SimpleList();
                readyHpMods[1] = new SimpleList();
                expHpMods = new SimpleList[2];
                expHpMods[0] = new SimpleList();
                expHpMods[1] = new SimpleList();
                ammoMods = new SimpleList[2];
                fuelMods = new SimpleList[2];
                ammoMods[0] = new SimpleList();
                ammoMods[1] = new SimpleList();
                fuelMods[0] = new SimpleList();
                fuelMods[1] = new SimpleList();
                atkMods = new SimpleList[40, 2];
                hpMods = new SimpleList[40, 2];
                pos = 0;

                do
                {
                    atkModSum[pos] = 0;
                    atkModWeight[pos] = 0;
                    hpModSum[pos] = 0;
                    hpModWeight[pos] = 0;
                    atkMods[pos, 0] = new SimpleList();
                    hpMods[pos, 0] = new SimpleList();
                    atkMods[pos, 1] = new SimpleList();
                    hpMods[pos, 1] = new SimpleList();
                    pos = pos + 1;
                }

                while (pos <= 39);
                for (pos = 0; pos <= game.TempCombat.RepCounter; pos++)
                {
                    entryId = game.TempCombat.RepFrom[pos];

                    if (entryId >= 10000 & game.TempCombat.RepType[pos] == 1)
                    {
                        entryId = entryId - 10000;
                        int sfType = game.TempCombat.IList[entryId].ISFType;
                        int maxAttack = 0, maxHp = 0;
                        if (game.TempCombat.IList[entryId].IAttacker == 1)
                        {
                            int level = 0;
                            do
                            {
                                if (game.Data.SFTypeObj[sfType].AttackPower[level] > maxAttack)

                                {
                                    maxAttack = game.Data.SFTypeObj[sfType].AttackPower[level];
                                }

                                if (game.Data.SFTypeObj[sfType].HitPoints[level] > maxHp)
                                {
                                    maxHp = game.Data.SFTypeObj[sfType].HitPoints[level];
                                }
                                level = level + 1;

                            }

                            while (level <= 19);
                        }
                        else
                        {
                            int level = 0;
                            do
                            {
                                if (game.Data.SFTypeObj[sfType].AttackPowerDef[level] > maxAttack)
                                {
                                    maxAttack = game.Data.SFTypeObj[sfType].AttackPowerDef[level];
                                }

                                if (game.Data.SFTypeObj[sfType].HitPointsDef[level] > maxHp)
                                {
                                    maxHp = game.Data.SFTypeObj[sfType].HitPointsDef[level];
                                }
                                level = level + 1;

                            }

                            while (level <= 19);
                        }

                        if (maxAttack < 1)
                        {
                            maxAttack = 1;
                        }
                        if (maxHp < 1)
                        {
                            maxHp = 1;
                        }
                        int weight;
                        weight = (int)System.Math.Round(System.Math.Max(1, System.Math.Max(1, System.Math.Sqrt(maxAttack) * game.Data.SFTypeObj[sfType].Attacks + 1) * maxHp));
                        weight = (int)System.Math.Round(weight / (double)100);
                        if (weight < 1)
                        {

                            weight = 1;
                        }

                        if (game.TempCombat.IList[entryId].IAttacker == side)
                        {

                            int reportSf = sfType;
                            if (Strings.InStr(game.TempCombat.RepTitle[pos], "=>", CompareMethod.Binary) > 0)

                            {
                                bool skillCounted = false;
                                int row = 0;
                                do
                                {
                                    if (StringType.StrCmp(game.TempCombat.RepCom[row, 0, pos], "Landscape", false) == 0 & (StringType.StrCmp(game.TempCombat.RepCom[row, 1, pos], "?", false) == 0) == false)
                                    {
                                        landscapeWeight = landscapeWeight + weight;
                                        landscapeMod = landscapeMod + (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, pos])) * weight;
                                        if (landMods[side].FindNr(reportSf, -1, -1, -1, -1, -1) == -1)
                                        {
                                            landMods[side].Add(reportSf, 0, 0, 0, 0, 0, 0, false, false);
                                        }

                                        landMods[side].AddWeight(reportSf, weight * (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, pos])), 0, 0, 0, 0, 0, true, false, false);
                                        landMods[side].AddData(reportSf, 1, weight);
                                    }

                                    if (StringType.StrCmp(game.TempCombat.RepCom[row, 0, pos], "Concentric", false) == 0 & (StringType.StrCmp(game.TempCombat.RepCom[row, 1, pos], "?", false) == 0) == false)
                                    {
                                        concentricWeight = concentricWeight + weight;
                                        concentricMod = concentricMod + (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, pos])) * weight;
                                    }

                                    if (StringType.StrCmp(game.TempCombat.RepCom[row, 0, pos], "Readiness", false) == 0 & (StringType.StrCmp(game.TempCombat.RepCom[row, 1, pos], "?", false) == 0) == false)
                                    {
                                        readinessAttWeight = readinessAttWeight + weight;
                                        readinessAttMod = readinessAttMod + (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, pos])) * weight;
                                        if (readyAtkMods[side].FindNr(reportSf, -1, -1, -1, -1, -1) == -1)
                                        {
                                            readyAtkMods[side].Add(reportSf, 0, 0, 0, 0, 0, 0, false, false);
                                        }

                                        readyAtkMods[side].AddWeight(reportSf, weight * (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, pos])), 0, 0, 0, 0, 0, true, false, false);
                                        readyAtkMods[side].AddData(reportSf, 1, weight);
                                    }

                                    if (StringType.StrCmp(game.TempCombat.RepCom[row, 0, pos], "Experience", false) == 0 & (StringType.StrCmp(game.TempCombat.RepCom[row, 1, pos], "?", false) == 0) == false)
                                    {
                                        experienceAttWeight = experienceAttWeight + weight;
                                        experienceAttMod = experienceAttMod + (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, pos])) * weight;
                                        if (expAtkMods[side].FindNr(reportSf, -1, -1, -1, -1, -1) == -1)

                                        { expAtkMods[side].Add(reportSf, 0, 0, 0, 0, 0, 0, false, false); }
                                        expAtkMods[side].AddWeight(reportSf, weight * (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, pos])), 0, 0, 0, 0, 0, true, false, false);
                                        expAtkMods[side].AddData(reportSf, 1, weight);
                                    }

                                    if (StringType.StrCmp(game.TempCombat.RepCom[row, 0, pos], "Supply", false) == 0 & (StringType.StrCmp(game.TempCombat.RepCom[row, 1, pos], "?", false) == 0) == false)
                                    {
                                        supplyWeight = supplyWeight + weight;
                                        supplyMod = supplyMod + (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, pos])) * weight;
                                    }

                                    if (StringType.StrCmp(game.TempCombat.RepCom[row, 0, pos], "Ammunition Mod", false) == 0 & (StringType.StrCmp(game.TempCombat.RepCom[row, 1, pos], "?", false) == 0) == false)
                                    {
                                        ammoWeight = ammoWeight + weight;
                                        ammoMod = ammoMod + (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, pos])) * weight;
                                        if (ammoMods[side].FindNr(reportSf, -1, -1, -1, -1, -1) == -1)
                                        {
                                            ammoMods[side].Add(reportSf, 0, 0, 0, 0, 0, 0, false, false);
                                        }

                                        ammoMods[side].AddWeight(reportSf, weight * (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, pos])), 0, 0, 0, 0, 0, true, false, false);
                                        ammoMods[side].AddData(reportSf, 1, weight);
                                    }

                                    if (StringType.StrCmp(game.TempCombat.RepCom[row, 0, pos], "Fuel Mod", false) == 0 & (StringType.StrCmp(game.TempCombat.RepCom[row, 1, pos], "?", false) == 0) == false)
                                    {
                                        fuelWeight = fuelWeight + weight;
                                        fuelMod = fuelMod + (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, pos])) * weight;
                                        if (fuelMods[side].FindNr(reportSf, -1, -1, -1, -1, -1) == -1)
                                        {
                                            fuelMods[side].Add(reportSf, 0, 0, 0, 0, 0, 0, false, false);
                                        }

                                        fuelMods[side].AddWeight(reportSf, weight * (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, pos])), 0, 0, 0, 0, 0, true, false, false);
                                        fuelMods[side].AddData(reportSf, 1, weight);
                                    }

                                    if (game.TempCombat.CombatType == 3 | game.TempCombat.CombatType == 4)
                                    {
                                        if (StringType.StrCmp(game.TempCombat.RepCom[row, 0, pos], "Direct Fire Mod", false) == 0 & (StringType.StrCmp(game.TempCombat.RepCom[row, 1, pos], "?", false) == 0) == false)
                                        {
                                            atkModWeight[10] = atkModWeight[10] + weight;
                                            atkModSum[10] = atkModSum[10] + (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, pos])) * weight;
                                            if (atkMods[10, side].FindNr(reportSf, -1, -1, -1, -1, -1) == -1)
                                            {
                                                atkMods[10, side].Add(reportSf, 0, 0, 0, 0, 0, 0, false, false);
                                            }

                                            atkMods[10, side].AddWeight(reportSf, weight * (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, pos])), 0, 0, 0, 0, 0, true, false, false);
                                            atkMods[10, side].AddData(reportSf, 1, weight);
                                        }

                                        if (StringType.StrCmp(game.TempCombat.RepCom[row, 0, pos], "Indirect Fire LOS Bonus", false) == 0 & (StringType.StrCmp(game.TempCombat.RepCom[row, 1, pos], "?", false) == 0) == false)
                                        {
                                            atkModWeight[11] = atkModWeight[11] + weight;
                                            atkModSum[11] = atkModSum[11] + (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, pos])) * weight;
                                            if (atkMods[11, side].FindNr(reportSf, -1, -1, -1, -1, -1) == -1) { atkMods[11, side].Add(reportSf, 0, 0, 0, 0, 0, 0, false, false); }
                                            atkMods[11, side].AddWeight(reportSf, weight * (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, pos])), 0, 0, 0, 0, 0, true, false, false);
                                            atkMods[11, side].AddData(reportSf, 1, weight);
                                        }
                                    }
                                    if (StringType.StrCmp(game.TempCombat.RepCom[row, 0, pos], "Weather", false) == 0 & (StringType.StrCmp(game.TempCombat.RepCom[row, 1, pos], "?", false) == 0) == false)
                                    {
                                        atkModWeight[12] = atkModWeight[12] + weight;
                                        atkModSum[12] = atkModSum[12] + (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, pos])) * weight;
                                        if (atkMods[12, side].FindNr(reportSf, -1, -1, -1, -1, -1) == -1) { atkMods[12, side].Add(reportSf, 0, 0, 0, 0, 0, 0, false, false); }
                                        atkMods[12, side].AddWeight(reportSf, weight * (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, pos])), 0, 0, 0, 0, 0, true, false, false);
                                        atkMods[12, side].AddData(reportSf, 1, weight);
                                    }

                                    if (StringType.StrCmp(game.TempCombat.RepCom[row, 0, pos], "Max attacked", false) == 0 & (StringType.StrCmp(game.TempCombat.RepCom[row, 1, pos], "?", false) == 0) == false)
                                    {
                                        atkModWeight[13] = atkModWeight[13] + weight;
                                        atkModSum[13] = atkModSum[13] + (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, pos])) * weight;
                                        if (atkMods[13, side].FindNr(reportSf, -1, -1, -1, -1, -1) == -1)
                                        {
                                            atkMods[13, side].Add(reportSf, 0, 0, 0, 0, 0, 0, false, false);
                                        }

                                        atkMods[13, side].AddWeight(reportSf, weight * (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, pos])), 0, 0, 0, 0, 0, true, false, false);
                                        atkMods[13, side].AddData(reportSf, 1, weight);
                                    }

                                    if (StringType.StrCmp(game.TempCombat.RepCom[row, 0, pos], "HQ", false) == 0 & ((StringType.StrCmp(game.TempCombat.RepCom[row, 1, pos], "?", false) == 0) == false))
                                    {

                                        atkModWeight[14] = atkModWeight[14] + weight;
                                        atkModSum[14] = atkModSum[14] + (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, pos])) * weight;
                                        if (atkMods[14, side].FindNr(reportSf, -1, -1, -1, -1, -1) == -1) { atkMods[14, side].Add(reportSf, 0, 0, 0, 0, 0, 0, false, false); }
                                        atkMods[14, side].AddWeight(reportSf, weight * (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, pos])), 0, 0, 0, 0, 0, true, false, false);
                                        atkMods[14, side].AddData(reportSf, 1, weight);

                                    }

                                    if (StringType.StrCmp(game.TempCombat.RepCom[row, 0, pos], "Special", false) == 0 & ((StringType.StrCmp(game.TempCombat.RepCom[row, 1, pos], "?", false) == 0) == false))
                                    {
                                        atkModWeight[15] = atkModWeight[15] + weight;
                                        atkModSum[15] = atkModSum[15] + (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, pos])) * weight;
                                        if (atkMods[15, side].FindNr(reportSf, -1, -1, -1, -1, -1) == -1) { atkMods[15, side].Add(reportSf, 0, 0, 0, 0, 0, 0, false, false); }
                                        atkMods[15, side].AddWeight(reportSf, weight * (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, pos])), 0, 0, 0, 0, 0, true, false, false);
                                        atkMods[15, side].AddData(reportSf, 1, weight);

                                    }

                                    if (StringType.StrCmp(game.TempCombat.RepCom[row, 0, pos], "Divisional", false) == 0 & ((StringType.StrCmp(game.TempCombat.RepCom[row, 1, pos], "?", false) == 0) == false))
                                    {

                                        atkModWeight[16] = atkModWeight[16] + weight;
                                        atkModSum[16] = atkModSum[16] + (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, pos])) * weight;
                                        if (atkMods[16, side].FindNr(reportSf, -1, -1, -1, -1, -1) == -1) { atkMods[16, side].Add(reportSf, 0, 0, 0, 0, 0, 0, false, false); }
                                        atkMods[16, side].AddWeight(reportSf, weight * (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, pos])), 0, 0, 0, 0, 0, true, false, false);
                                        atkMods[16, side].AddData(reportSf, 1, weight);
                                    }

                                    if (StringType.StrCmp(game.TempCombat.RepCom[row, 0, pos], "AI Bonus", false) == 0 & ((StringType.StrCmp(game.TempCombat.RepCom[row, 1, pos], "?", false) == 0) == false))
                                    {

                                        atkModWeight[17] = atkModWeight[17] + weight;
                                        atkModSum[17] = atkModSum[17] + (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, pos])) * weight;
                                        if (atkMods[17, side].FindNr(reportSf, -1, -1, -1, -1, -1) == -1) { atkMods[17, side].Add(reportSf, 0, 0, 0, 0, 0, 0, false, false); }
                                        atkMods[17, side].AddWeight(reportSf, weight * (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, pos])), 0, 0, 0, 0, 0, true, false, false);
                                        atkMods[17, side].AddData(reportSf, 1, weight);
                                    }

                                    if (StringType.StrCmp(game.TempCombat.RepCom[row, 0, pos], "Overstack", false) == 0 & ((StringType.StrCmp(game.TempCombat.RepCom[row, 1, pos], "?", false) == 0) == false))
                                    {
                                        atkModWeight[21] = atkModWeight[21] + weight;
                                        atkModSum[21] = atkModSum[21] + (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, pos])) * weight;
                                        if (atkMods[21, side].FindNr(reportSf, -1, -1, -1, -1, -1) == -1)
                                        { atkMods[21, side].Add(reportSf, 0, 0, 0, 0, 0, 0, false, false); }
                                        atkMods[21, side].AddWeight(reportSf, weight * (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, pos])), 0, 0, 0, 0, 0, true, false, false);
                                        atkMods[21, side].AddData(reportSf, 1, weight);
                                    }

                                    if (StringType.StrCmp(game.TempCombat.RepCom[row, 0, pos], "Overstack Art", false) == 0 & ((StringType.StrCmp(game.TempCombat.RepCom[row, 1, pos], "?", false) == 0) == false))
                                    {
                                        atkModWeight[22] = atkModWeight[22] + weight;
                                        atkModSum[22] = atkModSum[22] + (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, pos])) * weight;
                                        if (atkMods[22, side].FindNr(reportSf, -1, -1, -1, -1, -1) == -1) { atkMods[22, side].Add(reportSf, 0, 0, 0, 0, 0, 0, false, false); }
                                        atkMods[22, side].AddWeight(reportSf, weight * (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, pos])), 0, 0, 0, 0, 0, true, false, false);
                                        atkMods[22, side].AddData(reportSf, 1, weight);
                                    }

                                    if (StringType.StrCmp(game.TempCombat.RepCom[row, 0, pos], "Night penalty", false) == 0 & ((StringType.StrCmp(game.TempCombat.RepCom[row, 1, pos], "?", false) == 0) == false))
                                    {
                                        atkModWeight[23] = atkModWeight[23] + weight;
                                        atkModSum[23] = atkModSum[23] + (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, pos])) * weight;
                                        if (atkMods[23, side].FindNr(reportSf, -1, -1, -1, -1, -1) == -1) { atkMods[23, side].Add(reportSf, 0, 0, 0, 0, 0, 0, false, false); }
                                        atkMods[23, side].AddWeight(reportSf, weight * (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, pos])), 0, 0, 0, 0, 0, true, false, false);
                                        atkMods[23, side].AddData(reportSf, 1, weight);
                                    }

                                    if (game.Data.Product == 7)
                                    {
                                        if (StringType.StrCmp(game.TempCombat.RepCom[row, 0, pos], "Posture Combat Bonus", false) == 0 & ((StringType.StrCmp(game.TempCombat.RepCom[row, 1, pos], "?", false) == 0) == false))
                                        {
                                            atkModWeight[8] = atkModWeight[8] + weight;
                                            atkModSum[8] = atkModSum[8] + (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, pos])) * weight;
                                            if (atkMods[8, side].FindNr(reportSf, -1, -1, -1, -1, -1) == -1) { atkMods[8, side].Add(reportSf, 0, 0, 0, 0, 0, 0, false, false); }
                                            atkMods[8, side].AddWeight(reportSf, weight * (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, pos])), 0, 0, 0, 0, 0, true, false, false);
                                            atkMods[8, side].AddData(reportSf, 1, weight);
                                        }

                                        if (StringType.StrCmp(game.TempCombat.RepCom[row, 0, pos], "Profile Combat Bonus", false) == 0 & ((StringType.StrCmp(game.TempCombat.RepCom[row, 1, pos], "?", false) == 0) == false))
                                        {
                                            atkModWeight[9] = atkModWeight[9] + weight;
                                            atkModSum[9] = atkModSum[9] + (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, pos])) * weight;
                                            if (atkMods[9, side].FindNr(reportSf, -1, -1, -1, -1, -1) == -1) { atkMods[9, side].Add(reportSf, 0, 0, 0, 0, 0, 0, false, false); }
                                            atkMods[9, side].AddWeight(reportSf, weight * (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, pos])), 0, 0, 0, 0, 0, true, false, false);
                                            atkMods[9, side].AddData(reportSf, 1, weight);
                                        }

                                        if (Strings.InStr(game.TempCombat.RepCom[row, 0, pos], "Skill", CompareMethod.Binary) > 0 && ((StringType.StrCmp(game.TempCombat.RepCom[row, 1, pos], "?", false) == 0) == false))
                                        {

                                            if (skillCounted == false)
                                            {

                                                atkModWeight[29] = atkModWeight[29] + weight;
                                            }

                                            atkModSum[29] = atkModSum[29] + (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, pos])) * weight;
                                            if (atkMods[29, side].FindNr(reportSf, -1, -1, -1, -1, -1) == -1)
                                            {

                                                atkMods[29, side].Add(reportSf, 0, 0, 0, 0, 0, 0, false, false);
                                            }

                                            atkMods[29, side].AddWeight(reportSf, weight * (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, pos])), 0, 0, 0, 0, 0, true, false, false);
                                            if (skillCounted == false)
                                            {

                                                atkMods[29, side].AddData(reportSf, 1, weight);

                                            }

                                            skillCounted = true;
                                        }

                                        if (StringType.StrCmp(game.TempCombat.RepCom[row, 0, pos], "Unit Feat Mod", false) == 0 & (StringType.StrCmp(game.TempCombat.RepCom[row, 1, pos], "?", false) == 0) == false)
                                        {
                                            atkModWeight[30] = atkModWeight[30] + weight;
                                            atkModSum[30] = atkModSum[30] + (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, pos])) * weight;
                                            if (atkMods[30, side].FindNr(reportSf, -1, -1, -1, -1, -1) == -1)
                                            {
                                                atkMods[30, side].Add(reportSf, 0, 0, 0, 0, 0, 0, false, false);
                                            }

                                            atkMods[30, side].AddWeight(reportSf, weight * (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, pos])), 0, 0, 0, 0, 0, true, false, false);
                                            atkMods[30, side].AddData(reportSf, 1, weight);
                                        }

                                        if (StringType.StrCmp(game.TempCombat.RepCom[row, 0, pos], "Weapon Matrix Mod", false) == 0 & (StringType.StrCmp(game.TempCombat.RepCom[row, 1, pos], "?", false) == 0) == false)
                                        {
                                            atkModWeight[31] = atkModWeight[31] + weight;
                                            atkModSum[31] = atkModSum[31] + (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, pos])) * weight;
                                            if (atkMods[31, side].FindNr(reportSf, -1, -1, -1, -1, -1) == -1)
                                            {
                                                atkMods[31, side].Add(reportSf, 0, 0, 0, 0, 0, 0, false, false);
                                            }

                                            atkMods[31, side].AddWeight(reportSf, weight * (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, pos])), 0, 0, 0, 0, 0, true, false, false);
                                            atkMods[31, side].AddData(reportSf, 1, weight);
                                        }

                                        if (StringType.StrCmp(game.TempCombat.RepCom[row, 0, pos], "Callibre Matrix Mod", false) == 0 & (StringType.StrCmp(game.TempCombat.RepCom[row, 1, pos], "?", false) == 0) == false)
                                        {
                                            atkModWeight[32] = atkModWeight[32] + weight;
                                            atkModSum[32] = atkModSum[32] + (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, pos])) * weight;
                                            if (atkMods[32, side].FindNr(reportSf, -1, -1, -1, -1, -1) == -1)
                                            { atkMods[32, side].Add(reportSf, 0, 0, 0, 0, 0, 0, false, false); }
                                            atkMods[32, side].AddWeight(reportSf, weight * (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, pos])), 0, 0, 0, 0, 0, true, false, false);
                                            atkMods[32, side].AddData(reportSf, 1, weight);
                                        }
                                    }

                                    row = row + 1;
                                }

                                while (row <= 30);

                            }

                            if (Strings.InStr(game.TempCombat.RepTitle[pos], "<=", CompareMethod.Binary) > 0)
                            {
                                int row = 0;
                                do
                                {
                                    if (StringType.StrCmp(game.TempCombat.RepCom[row, 3, pos], "River", false) == 0 & (StringType.StrCmp(game.TempCombat.RepCom[row, 4, pos], "?", false) == 0) == false)
                                    {
                                        riverWeight = riverWeight + weight;
                                        riverMod = riverMod + (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, pos])) * weight;
                                        if (riverMods[side].FindNr(reportSf, -1, -1, -1, -1, -1) == -1)
                                        {
                                            riverMods[side].Add(reportSf, 0, 0, 0, 0, 0, 0, false, false);
                                        }

                                        riverMods[side].AddWeight(reportSf, weight * (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, pos])), 0, 0, 0, 0, 0, true, false, false);
                                        riverMods[side].AddData(reportSf, 1, weight);
                                    }

                                    if (StringType.StrCmp(game.TempCombat.RepCom[row, 3, pos], "Entrenchment", false) == 0 & (StringType.StrCmp(game.TempCombat.RepCom[row, 4, pos], "?", false) == 0) == false)
                                    {

                                        entrenchWeight = entrenchWeight + weight;
                                        entrenchMod = entrenchMod + (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, pos])) * weight;
                                        if (entrenchMods[side].FindNr(reportSf, -1, -1, -1, -1, -1) == -1)
                                        { entrenchMods[side].Add(reportSf, 0, 0, 0, 0, 0, 0, false, false); }
                                        entrenchMods[side].AddWeight(reportSf, weight * (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, pos])), 0, 0, 0, 0, 0, true, false, false);
                                        entrenchMods[side].AddData(reportSf, 1, weight);
                                    }

                                    if (StringType.StrCmp(game.TempCombat.RepCom[row, 3, pos], "Readiness", false) == 0 & (StringType.StrCmp(game.TempCombat.RepCom[row, 4, pos], "?", false) == 0) == false)
                                    {
                                        readinessHpWeight = readinessHpWeight + weight;
                                        readinessHpMod = readinessHpMod + (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, pos])) * weight;
                                        if (readyHpMods[side].FindNr(reportSf, -1, -1, -1, -1, -1) == -1)
                                        {
                                            readyHpMods[side].Add(reportSf, 0, 0, 0, 0, 0, 0, false, false);
                                        }
                                        readyHpMods[side].AddWeight(reportSf, weight * (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, pos])), 0, 0, 0, 0, 0, true, false, false);
                                        readyHpMods[side].AddData(reportSf, 1, weight);
                                    }

                                    if (StringType.StrCmp(game.TempCombat.RepCom[row, 3, pos], "Experience", false) == 0 & (StringType.StrCmp(game.TempCombat.RepCom[row, 4, pos], "?", false) == 0) == false)
                                    {
                                        experienceHpWeight = experienceHpWeight + weight;
                                        experienceHpMod = experienceHpMod + (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, pos])) * weight;
                                        if (expHpMods[side].FindNr(reportSf, -1, -1, -1, -1, -1) == -1)
                                        {
                                            expHpMods[side].Add(reportSf, 0, 0, 0, 0, 0, 0, false, false);
                                        }

                                        expHpMods[side].AddWeight(reportSf, weight * (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, pos])), 0, 0, 0, 0, 0, true, false, false);
                                        expHpMods[side].AddData(reportSf, 1, weight);
                                    }

                                    if (StringType.StrCmp(game.TempCombat.RepCom[row, 3, pos], "Divisional", false) == 0 & (StringType.StrCmp(game.TempCombat.RepCom[row, 4, pos], "?", false) == 0) == false)
                                    {
                                        hpModWeight[16] = hpModWeight[16] + weight;
                                        hpModSum[16] = hpModSum[16] + (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, pos])) * weight;
                                        if (hpMods[16, side].FindNr(reportSf, -1, -1, -1, -1, -1) == -1) { hpMods[16, side].Add(reportSf, 0, 0, 0, 0, 0, 0, false, false); }
                                        hpMods[16, side].AddWeight(reportSf, weight * (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, pos])), 0, 0, 0, 0, 0, true, false, false);
                                        hpMods[16, side].AddData(reportSf, 1, weight);
                                    }

                                    if (StringType.StrCmp(game.TempCombat.RepCom[row, 3, pos], "AI Bonus", false) == 0 & (StringType.StrCmp(game.TempCombat.RepCom[row, 4, pos], "?", false) == 0) == false)
                                    {
                                        hpModWeight[17] = hpModWeight[17] + weight;
                                        hpModSum[17] = hpModSum[17] + (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, pos])) * weight;
                                        if (hpMods[17, side].FindNr(reportSf, -1, -1, -1, -1, -1) == -1)
                                        { hpMods[17, side].Add(reportSf, 0, 0, 0, 0, 0, 0, false, false); }
                                        hpMods[17, side].AddWeight(reportSf, weight * (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, pos])), 0, 0, 0, 0, 0, true, false, false);
                                        hpMods[17, side].AddData(reportSf, 1, weight);
                                    }

                                    if ((StringType.StrCmp(game.TempCombat.RepCom[row, 3, pos], "Defender has highground", false) == 0 | StringType.StrCmp(game.TempCombat.RepCom[row, 3, pos], "Attacker has highground", false) == 0) & (StringType.StrCmp(game.TempCombat.RepCom[row, 4, pos], "?", false) == 0) == false)
                                    {
                                        hpModWeight[19] = hpModWeight[19] + weight;
                                        hpModSum[19] = hpModSum[19] + (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, pos])) * weight;
                                        if (hpMods[19, side].FindNr(reportSf, -1, -1, -1, -1, -1) == -1) { hpMods[19, side].Add(reportSf, 0, 0, 0, 0, 0, 0, false, false); }
                                        hpMods[19, side].AddWeight(reportSf, weight * (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, pos])), 0, 0, 0, 0, 0, true, false, false);
                                        hpMods[19, side].AddData(reportSf, 1, weight);
                                    }

                                    if ((StringType.StrCmp(game.TempCombat.RepCom[row, 3, pos], "Very close combat", false) == 0 | StringType.StrCmp(game.TempCombat.RepCom[row, 3, pos], "Close combat", false) == 0) & (StringType.StrCmp(game.TempCombat.RepCom[row, 4, pos], "?", false) == 0) == false)
                                    {
                                        hpModWeight[20] = hpModWeight[20] + weight;
                                        hpModSum[20] = hpModSum[20] + (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, pos])) * weight;
                                        if (hpMods[20, side].FindNr(reportSf, -1, -1, -1, -1, -1) == -1)
                                        { hpMods[20, side].Add(reportSf, 0, 0, 0, 0, 0, 0, false, false); }
                                        hpMods[20, side].AddWeight(reportSf, weight * (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, pos])), 0, 0, 0, 0, 0, true, false, false);
                                        hpMods[20, side].AddData(reportSf, 1, weight);
                                    }

                                    if (StringType.StrCmp(game.TempCombat.RepCom[row, 3, pos], "Overstack", false) == 0 & (StringType.StrCmp(game.TempCombat.RepCom[row, 4, pos], "?", false) == 0) == false)
                                    {
                                        hpModWeight[21] = hpModWeight[21] + weight;
                                        hpModSum[21] = hpModSum[21] + (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, pos])) * weight;
                                        if (hpMods[21, side].FindNr(reportSf, -1, -1, -1, -1, -1) == -1)

                                        {
                                            hpMods[21, side].Add(reportSf, 0, 0, 0, 0, 0, 0, false, false);

                                        }

                                        hpMods[21, side].AddWeight(reportSf, weight * (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, pos])), 0, 0, 0, 0, 0, true, false, false);
                                        hpMods[21, side].AddData(reportSf, 1, weight);
                                    }

                                    if (game.Data.Product == 7)
                                    {
                                        if (StringType.StrCmp(game.TempCombat.RepCom[row, 3, pos], "Posture Combat Bonus", false) == 0 & (StringType.StrCmp(game.TempCombat.RepCom[row, 4, pos], "?", false) == 0) == false)
                                        {
                                            hpModWeight[8] = hpModWeight[8] + weight;
                                            hpModSum[8] = hpModSum[8] + (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, pos])) * weight;
                                            if (hpMods[8, side].FindNr(reportSf, -1, -1, -1, -1, -1) == -1) { hpMods[8, side].Add(reportSf, 0, 0, 0, 0, 0, 0, false, false); }
                                            hpMods[8, side].AddWeight(reportSf, weight * (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, pos])), 0, 0, 0, 0, 0, true, false, false);
                                            hpMods[8, side].AddData(reportSf, 1, weight);
                                        }

                                        if (Strings.InStr(game.TempCombat.RepCom[row, 3, pos], "Skill", CompareMethod.Binary) > 0 & (StringType.StrCmp(game.TempCombat.RepCom[row, 4, pos], "?", false) == 0) == false)
                                        {
                                            hpModWeight[29] = hpModWeight[29] + weight;
                                            hpModSum[29] = hpModSum[29] + (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, pos])) * weight;
                                            if (hpMods[29, side].FindNr(reportSf, -1, -1, -1, -1, -1) == -1) { hpMods[29, side].Add(reportSf, 0, 0, 0, 0, 0, 0, false, false); }
                                            hpMods[29, side].AddWeight(reportSf, weight * (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, pos])), 0, 0, 0, 0, 0, true, false, false);
                                            hpMods[29, side].AddData(reportSf, 1, weight);
                                        }
                                    }

                                    if (game.Data.Product == 7)
                                    {
                                        if (StringType.StrCmp(game.TempCombat.RepCom[row, 3, pos], "Unit Feat Mod", false) == 0 & (StringType.StrCmp(game.TempCombat.RepCom[row, 4, pos], "?", false) == 0) == false)
                                        {
                                            hpModWeight[30] = hpModWeight[30] + weight;
                                            hpModSum[30] = hpModSum[30] + (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, pos])) * weight;
                                            if (hpMods[30, side].FindNr(reportSf, -1, -1, -1, -1, -1) == -1) { hpMods[30, side].Add(reportSf, 0, 0, 0, 0, 0, 0, false, false); }
                                            hpMods[30, side].AddWeight(reportSf, weight * (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, pos])), 0, 0, 0, 0, 0, true, false, false);
                                            hpMods[30, side].AddData(reportSf, 1, weight);
                                        }

                                        if (StringType.StrCmp(game.TempCombat.RepCom[row, 3, pos], "Weapon Matrix Mod", false) == 0 & (StringType.StrCmp(game.TempCombat.RepCom[row, 4, pos], "?", false) == 0) == false)
                                        {
                                            hpModWeight[31] = hpModWeight[31] + weight;
                                            hpModSum[31] = hpModSum[31] + (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, pos])) * weight;
                                            if (hpMods[31, side].FindNr(reportSf, -1, -1, -1, -1, -1) == -1) { hpMods[31, side].Add(reportSf, 0, 0, 0, 0, 0, 0, false, false); }
                                            hpMods[31, side].AddWeight(reportSf, weight * (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, pos])), 0, 0, 0, 0, 0, true, false, false);
                                            hpMods[31, side].AddData(reportSf, 1, weight);
                                        }

                                        if (StringType.StrCmp(game.TempCombat.RepCom[row, 3, pos], "Callibre Matrix Mod", false) == 0 & (StringType.StrCmp(game.TempCombat.RepCom[row, 4, pos], "?", false) == 0) == false)
                                        {
                                            hpModWeight[32] = hpModWeight[32] + weight;
                                            hpModSum[32] = hpModSum[32] + (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, pos])) * weight;
                                            if (hpMods[32, side].FindNr(reportSf, -1, -1, -1, -1, -1) == -1)
                                            { hpMods[32, side].Add(reportSf, 0, 0, 0, 0, 0, 0, false, false); }
                                            hpMods[32, side].AddWeight(reportSf, weight * (int)System.Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, pos])), 0, 0, 0, 0, 0, true, false, false);
                                            hpMods[32, side].AddData(reportSf, 1, weight);
                                        }
                                    }

                                    row = row + 1;
                                }

                                while (row <= 30);
                            }
                        }

                    }
                }
                if (landscapeWeight > 0)
                {
                    landscapeMod = (int)System.Math.Round(landscapeMod / (double)landscapeWeight);
                }

                else
                {
                    landscapeMod = 0;
                }
                title = "Landscape modifier of ";
                if (side == 1)
                {
                    title = title + "Offensive Attack Values";
                    verb = "attack into";
                }

                if (side == 0)
                {
                    title = title + "Defensive Attack Values";
                    verb = "defend";
                }
                text = string.Concat(new string[] { "The Landscape modifier for the Attack Values of the Troops having to ", verb, " the Landscape: '", game.Data.LandscapeTypeObj[game.Data.MapObj[0].HexObj[targetX, targetY].LandscapeType].Name, "'." });
                for (idx = 0; idx <= landMods[side].Counter; idx++)
                {
                    entryId = landMods[side].Id[idx];
                    entryMod = landMods[side].Weight[idx];
                    entryCount = landMods[side].Data1[idx];

                    if (entryCount > 0)
                    {
                        entryMod = (int)System.Math.Round(entryMod / (double)entryCount);
                    }

                    else
                    {
                        entryMod = 0;
                    }
                    text = text + "\r\n";
                    modText = "-";
                    if (entryMod > 0) { modText = "+" + entryMod + "%"; }
                    if (entryMod < 0)
                    {
                        modText = entryMod + "%";
                    }

                    if (entryMod == 0)
                    {
                        text = text + "For " + game.Data.SFTypeObj[entryId].Name + " there is NO modifier.";
                    }

                    else
                    {
                        text = text + "For " + game.Data.SFTypeObj[entryId].Name + " its " + modText + ".";
                    }

                    detail.Add(title, entryCount, -1, entryMod, side, 0, entryId, false, false);
                }

                category = 1;
                int avgMod;
                avgMod = landscapeMod;
                sampleWeight = landscapeWeight;
                result.Add(title + "#" + text, 1, category, avgMod, side, sampleWeight, 0, true, false);

                if (side == 1)
                {
                    if (riverWeight > 0)
                    {
                        riverMod = (int)System.Math.Round(riverMod / (double)riverWeight);
                    }

                    else
                    {
                        riverMod = 0;
                    }
                    title = "River modifier of ";
                    if (side == 1)
                    {
                        title = title + "Hitpoints";
                    }

                    text = "The River modifier of the Hitpoints for attacking over it.";
                    for (idx = 0; idx <= riverMods[side].Counter; idx++)
                    {
                        entryId = riverMods[side].Id[idx];
                        entryMod = riverMods[side].Weight[idx];
                        entryCount = riverMods[side].Data1[idx];
                        if (entryCount > 0)
                        {
                            entryMod = (int)System.Math.Round(entryMod / (double)entryCount);
                        }

                        else
                        {
                            entryMod = 0;
                        }

                        text = text + "\r\n";
                        modText = "-";
                        if (entryMod > 0) { modText = "+" + entryMod + "%"; }
                        if (entryMod < 0)
                        {
                            modText = entryMod + "%";
                        }

                        if (entryMod == 0)
                        {
                            text = text + "For " + game.Data.SFTypeObj[entryId].Name + " there is NO modifier.";
                        }

                        else
                        {
                            text = text + "For " + game.Data.SFTypeObj[entryId].Name + " its " + modText + ".";
                        }

                        detail.Add(title, entryCount, -1, entryMod, side, 0, entryId, false, false);

                    }

                    category = 2;
                    avgMod = riverMod;
                    sampleWeight = riverWeight;
                    result.Add(title + "#" + text, 1, category, avgMod, side, sampleWeight, 0, true, false);
                }
                if (side == 1)
                {
                    if (concentricWeight > 0)
                    { concentricMod = (int)System.Math.Round(concentricMod / (double)concentricWeight); }
                    else
                    { concentricMod = 0; }
                    title = "Concentric attack modifier for offensive Attack Values ";
                    text = "From the more sides you attack, the more bonus you'll get.";
                    category = 3;
                    avgMod = concentricMod;
                    sampleWeight = 1;
                    result.Add(title + "#" + text, 1, category, avgMod, side, sampleWeight, 0, true, false);

                }
                if (entrenchWeight > 0)
                { entrenchMod = (int)System.Math.Round(entrenchMod / (double)entrenchWeight); }
                else
                { entrenchMod = 0; }
                title = "Entrenchment modifier of ";

                if (side == 1)
                {
                    title = title + "Hitpoints";
                }
                if (side == 0)
                {
                    title = title + "Defensive Hitpoints";
                }
                text = "The Units entrenchment levels will give them protection and thus a modifier to their Hitpoints.";
                for (idx = 0; idx <= entrenchMods[side].Counter; idx++)
                {
                    entryId = entrenchMods[side].Id[idx];
                    entryMod = entrenchMods[side].Weight[idx];
                    entryCount = entrenchMods[side].Data1[idx];
                    if (entryCount > 0)
                    {
                        entryMod = (int)System.Math.Round(entryMod / (double)entryCount);
                    }

                    else
                    {
                        entryMod = 0;
                    }
                    text = text + "\r\n";
                    modText = "-";
                    if (entryMod > 0) { modText = "+" + entryMod + "%"; }
                    if (entryMod < 0)
                    {
                        modText = entryMod + "%";
                    }
                    if (entryMod == 0)
                    { text = text + "For " + game.Data.SFTypeObj[entryId].Name + " there is NO modifier."; }
                    else
                    {
                        text = text + "For " + game.Data.SFTypeObj[entryId].Name + " its " + modText + ".";

                    }
                    detail.Add(title, entryCount, -1, entryMod, side, 0, entryId, false, false);
                }

                category = 4;
                avgMod = entrenchMod;
                sampleWeight = entrenchWeight;
                result.Add(title + "#" + text, 1, category, avgMod, side, sampleWeight, 0, true, false);

                if (readinessAttMod > 0 & readinessAttWeight > 0)
                {
                    readinessAttMod = System.Math.Max(1, (int)System.Math.Round(readinessAttMod / (double)readinessAttWeight));
                }
                else if (readinessAttMod < 0 & readinessAttWeight > 0)
                {
                    readinessAttMod = System.Math.Min(-1, (int)System.Math.Round(readinessAttMod / (double)readinessAttWeight));
                }
                else if (readinessAttWeight > 0)
                {
                    readinessAttMod = (int)System.Math.Round(readinessAttMod / (double)readinessAttWeight);

                }
                else
                {
                    readinessAttMod = 0;
                }

                title = "Readiness modifier on Attack Values";
                text = "The Readiness levels modify the Attack Values and the Hitpoints of Troops. ";
                for (idx = 0; idx <= readyAtkMods[side].Counter; idx++)
                {
                    entryId = readyAtkMods[side].Id[idx]; entryMod = readyAtkMods[side].Weight[idx]; entryCount = readyAtkMods[side].Data1[idx];
                    if (entryCount > 0)
                    {
                        entryMod = (int)System.Math.Round(entryMod / (double)entryCount);
                    }

                    else
                    {
                        entryMod = 0;
                    }
                    text = text + "\r\n";
                    modText = "-";
                    if (entryMod > 0) { modText = "+" + entryMod + "%"; }
                    if (entryMod < 0)
                    {
                        modText = entryMod + "%";
                    }
                    if (entryMod == 0)
                    {
                        text = text + "For " + game.Data.SFTypeObj[entryId].Name + " there is NO modifier.";
                    }

                    else
                    {
                        text = text + "For " + game.Data.SFTypeObj[entryId].Name + " its " + modText + ".";
                    }
                    detail.Add(title, entryCount, -1, entryMod, side, 0, entryId, false, false);
                }

                category = 5;
                avgMod = readinessAttMod;
                sampleWeight = readinessAttWeight;
                result.Add(title + "#" + text, 1, category, avgMod, side, sampleWeight, 0, true, false);

                if (readinessHpWeight > 0)
                {
                    readinessHpMod = (int)System.Math.Round(readinessHpMod / (double)readinessHpWeight);
                }

                else
                {
                    readinessHpMod = 0;
                }
                title = "Readiness modifier on Hitpoints";
                text = "The Readiness levels modify the Attack Values and the Hitpoints of Troops. ";
                for (idx = 0; idx <= readyHpMods[side].Counter; idx++)
                {
                    entryId = readyHpMods[side].Id[idx]; entryMod = readyHpMods[side].Weight[idx]; entryCount = readyHpMods[side].Data1[idx];
                    if (entryCount > 0)
                    {
                        entryMod = (int)System.Math.Round(entryMod / (double)entryCount);
                    }

                    else
                    {
                        entryMod = 0;
                    }
                    text = text + "\r\n";
                    modText = "-";
                    if (entryMod > 0) { modText = "+" + entryMod + "%"; }
                    if (entryMod < 0)
                    {
                        modText = entryMod + "%";
                    }
                    if (entryMod == 0)
                    {
                        text = text + "For " + game.Data.SFTypeObj[entryId].Name + " there is NO modifier.";
                    }

                    else
                    {
                        text = text + "For " + game.Data.SFTypeObj[entryId].Name + " its " + modText + ".";
                    }
                    detail.Add(title, entryCount, -1, entryMod, side, 0, entryId, false, false);
                }

                category = 5;
                avgMod = readinessHpMod;
                sampleWeight = readinessHpWeight;
                result.Add(title + "#" + text, 1, category, avgMod, side, sampleWeight, 0, true, false);

                if (experienceAttWeight > 0)
                {
                    experienceAttMod = (int)System.Math.Round(experienceAttMod / (double)experienceAttWeight);
                }

                else
                {
                    experienceAttMod = 0;
                }
                title = "Experience modifier on Attack Values";
                text = "The Experience levels modify the Attack Values and the Hitpoints of Troops. ";
                for (idx = 0; idx <= expAtkMods[side].Counter; idx++)
                {
                    entryId = expAtkMods[side].Id[idx]; entryMod = expAtkMods[side].Weight[idx]; entryCount = expAtkMods[side].Data1[idx];
                    if (entryCount > 0)
                    {
                        entryMod = (int)System.Math.Round(entryMod / (double)entryCount);
                    }

                    else
                    {
                        entryMod = 0;
                    }
                    text = text + "\r\n";
                    modText = "-";
                    if (entryMod > 0) { modText = "+" + entryMod + "%"; }
                    if (entryMod < 0)
                    {
                        modText = entryMod + "%";
                    }
                    if (entryMod == 0)
                    {
                        text = text + "For " + game.Data.SFTypeObj[entryId].Name + " there is NO modifier.";
                    }

                    else
                    {
                        text = text + "For " + game.Data.SFTypeObj[entryId].Name + " its " + modText + ".";
                    }
                    detail.Add(title, entryCount, -1, entryMod, side, 0, entryId, false, false);
                }

                category = 6;
                avgMod = experienceAttMod;
                sampleWeight = experienceAttWeight;
                result.Add(title + "#" + text, 1, category, avgMod, side, sampleWeight, 0, true, false);

                if (experienceHpWeight > 0)
                { experienceHpMod = (int)System.Math.Round(experienceHpMod / (double)experienceHpWeight); }
                else
                { experienceHpMod = 0; }
                title = "Experience modifier on Hitpoints";
                text = "The Experience levels modify the Attack Values and the Hitpoints of Troops. ";
                for (idx = 0; idx <= expHpMods[side].Counter; idx++)
                {
                    entryId = expHpMods[side].Id[idx];
                    entryMod = expHpMods[side].Weight[idx];
                    entryCount = expHpMods[side].Data1[idx];
                    if (entryCount > 0)
                    {
                        entryMod = (int)System.Math.Round(entryMod / (double)entryCount);
                    }

                    else
                    {
                        entryMod = 0;
                    }
                    text = text + "\r\n";
                    modText = "-";
                    if (entryMod > 0) { modText = "+" + entryMod + "%"; }
                    if (entryMod < 0)
                    {
                        modText = entryMod + "%";
                    }
                    if (entryMod == 0)
                    {
                        text = text + "For " + game.Data.SFTypeObj[entryId].Name + " there is NO modifier.";
                    }

                    else
                    {
                        text = text + "For " + game.Data.SFTypeObj[entryId].Name + " its " + modText + ".";

                    }
                    detail.Add(title, entryCount, -1, entryMod, side, 0, entryId, false, false);
                }
                category = 6;
                avgMod = experienceHpMod;
                sampleWeight = experienceHpWeight;
                result.Add(title + "#" + text, 1, category, avgMod, side, sampleWeight, 0, true, false);

                if (supplyWeight > 0)
                { supplyMod = (int)System.Math.Round(supplyMod / (double)supplyWeight); }
                else
                { supplyMod = 0; }
                if (ammoWeight > 0)
                { ammoMod = (int)System.Math.Round(ammoMod / (double)ammoWeight); }
                else
                { ammoMod = 0; }
                if (fuelWeight > 0)
                { fuelMod = (int)System.Math.Round(fuelMod / (double)fuelWeight); }
                else
                { fuelMod = 0; }
                int combinedMod;
                combinedMod = (int)System.Math.Round((100 + supplyMod) * ((100 + ammoMod) / (double)100) * ((100 + fuelMod) / (double)100));
                combinedMod = combinedMod - 100;
                title = "Supply/Ammo/Fuel modifier of ";
                if (side == 1)
                {
                    title = title + "Offensive Attack Values";
                    verb = "attack into";
                }
                if (side == 0)
                {
                    title = title + "Defensive Attack Values";
                    verb = "defend";
                }
                text = "Supply Consumption, Ammunition and Fuel Modifiers can impose a heavy negative modifier on the Attack Values.\r\n";
                if (supplyWeight > 0 | ammoWeight > 0 | fuelWeight > 0)
                {
                    text = text + "The Supply Consumption modifier is " + supplyMod + "%\r\n";
                    text = text + "The Ammunition modifier is " + ammoMod + "%\r\n";
                    text = text + "The Fuel modifier is " + fuelMod + "%\r\n";
                    text = text + "=> The combined modifier of the above is: " + combinedMod + "%.\r\n";

                    for (idx = 0; idx <= ammoMods[side].Counter; idx++)
                    {
                        if (idx == 0)
                        {
                            text = text + "\r\nAMMUNITION MODIFIERS:";
                        }

                        entryId = ammoMods[side].Id[idx];
                        entryMod = ammoMods[side].Weight[idx];
                        entryCount = ammoMods[side].Data1[idx];

                        if (entryCount > 0)
                        {
                            entryMod = (int)System.Math.Round(entryMod / (double)entryCount);
                        }

                        else
                        {
                            entryMod = 0;
                        }
                        text = text + "\r\n";
                        modText = "-";
                        if (entryMod > 0) { modText = "+" + entryMod + "%"; }

                        if (entryMod < 0)
                        {
                            modText = entryMod + "%";
                        }

                        if (entryMod == 0)
                        {
                            text = text + "For " + game.Data.SFTypeObj[entryId].Name + " there is NO modifier.";

                        }

                        else
                        {
                            text = text + "For " + game.Data.SFTypeObj[entryId].Name + " its " + modText + ".";
                        }

                        detail.Add(title, entryCount, -1, entryMod, side, 0, entryId, false, false);

                    }
                    for (idx = 0; idx <= fuelMods[side].Counter; idx++)
                    {
                        if (idx == 0)
                        {
                            text = text + "\r\n\r\nFUEL MODIFIERS:";
                        }
                        entryId = fuelMods[side].Id[idx];
                        entryMod = fuelMods[side].Weight[idx];
                        entryCount = fuelMods[side].Data1[idx];
                        if (entryCount > 0)
                        {
                            entryMod = (int)System.Math.Round(entryMod / (double)entryCount);
                        }

                        else
                        {
                            entryMod = 0;
                        }
                        text = text + "\r\n";
                        modText = "-";
                        if (entryMod > 0) { modText = "+" + entryMod + "%"; }
                        if (entryMod < 0)
                        {
                            modText = entryMod + "%";
                        }
                        if (entryMod == 0)
                        {
                            text = text + "For " + game.Data.SFTypeObj[entryId].Name + " there is NO modifier.";
                        }

                        else
                        {
                            text = text + "For " + game.Data.SFTypeObj[entryId].Name + " its " + modText + ".";

                        }
                        detail.Add(title, entryCount, -1, entryMod, side, 0, entryId, false, false);

                    }
                }
                category = 7;
                avgMod = combinedMod;
                sampleWeight = supplyWeight;
                result.Add(title + "#" + text, 1, category, avgMod, side, sampleWeight, 0, true, false);

                title = "Supply modifier on Hitpoints";
                text = "Supply Consumption can impose a heavy negative modifier on the Hitpoints.\r\n";
                if (supplyWeight > 0)
                {
                    text = text + "The Supply Consumption modifier is " + supplyMod + "%\r\n";
                }

                category = 7;
                avgMod = supplyMod;
                sampleWeight = supplyWeight;
                result.Add(title + "#" + text, 1, category, avgMod, side, sampleWeight, 0, true, false);
                pos = 8;
                do
                {
                    bool showAtk;
                    showAtk = false;
                    if (!(game.TempCombat.CombatType == 3 | game.TempCombat.CombatType == 4)) { showAtk = true; if (pos == 10 | pos == 11) { showAtk = false; } }
                    else
                    {
                        showAtk = true;
                    }
                    if (pos >= 24 & pos <= 28) { showAtk = false; }
                    if (pos >= 18 & pos <= 20) { showAtk = false; }
                    if (showAtk == true)
                    {
                        if (atkModWeight[pos] > 0)
                        {
                            atkModSum[pos] = (int)System.Math.Round(atkModSum[pos] / (double)atkModWeight[pos]);
                        }
                        else
                        {
                            atkModSum[pos] = 0;
                        }
                        if (pos == 8)
                        {
                            title = "Posture modifier for Attack Values"; text = "The Posture your Formation(s) are set to can significantly alter the performance. For good or for bad.";
                        }

                        if (pos == 9)
                        {
                            title = "Profile modifier for Attack Values"; text = "Some Regime Feats give a direct Combat Bonus.";
                        }

                        if (pos == 10)
                        {
                            title = "Direct Fire LOS modifier for Attack Values";
                            text = "This modifier is heavily impact by interrupted or semi-blocked line of sight and visibility by the Unit in question.";
                        }

                        if (pos == 11)
                        {
                            title = "Indirect Fire LOS Bonus modifier for Attack Values";
                            text = "If you have good line of sight by any Unit on the target Indirect fire gets a bonus.";
                        }

                        if (pos == 12)
                        {
                            title = "Weather/Global modifier for Attack Values"; text = "This modifier is based on Global or Weather settings and applies to everybody.";
                        }

                        if (pos == 13)
                        {
                            title = "Max Attacked (Attack saturation) modifier for Attack Values";
                            text = "This modifier turns negative if you are committing to much firepower on a to little quantity of targets.";
                        }

                        if (pos == 14)
                        {
                            title = "HQ / Staff / Officer Bonus modifier for Attack Values";
                            text = "Depends on four factors: HQ Power (distance), Staff : Troops ratio, Officer Staff Points : Staff ratio and Officer Rating.";
                        }

                        if (pos == 15)
                        {
                            title = "Special modifier for Attack Values"; text = "This modifier is usual created by playing Card on Units or by Scripted events.";
                        }

                        if (pos == 16)
                        {
                            title = "Multi-Unit cooperation modifier for Attack Values"; text = "When multiple subunits of the same unit are close to eachother this modifier is applied.";
                        }

                        if (pos == 17)
                        {
                            title = "AI Bonus modifier for Attack Values"; text = "The AI can get a Bonus to provide more challenge to the player.";
                        }

                        if (pos == 18)
                        {
                            title = "Hidden modifier for Attack Values"; text = "If a target is not visible to the enemy a big penalty is applied. Get Recon up to reduce this.";
                        }

                        if (pos == 19)
                        {
                            title = "Highground modifier for Attack Values"; text = "Attacking up hill gives penalties, attacking downhill gives bonuses.";
                        }

                        if (pos == 20)
                        {
                            title = "Close combat modifier for Attack Values"; text = "Some trooptypes are vulnerable to assault.";
                        }

                        if (pos == 21)
                        {
                            title = "Regular Overstack modifier for Attack Values";
                            text = "This modifier is applied if you are attacking with more Stack Points than can tactically be optimally deployed.";
                        }

                        if (pos == 22)
                        {
                            title = "Artillery Overstack modifier for Attack Values";
                            text = "If too many rounds are fired a saturation effect can appear. Check the Artillery Stack Points for this.";
                        }

                        if (pos == 23)
                        {
                            title = "Night Penalty modifier for Attack Values"; text = "This modifier is applied during Night Turns.";
                        }

                        if (pos == 29)
                        {
                            title = "Leader Skill modifiers for Attack Values";
                            text = "Your OHQ and SHQ Leaders can excert a positive influence on the performance of your Troops.";
                        }

                        if (pos == 30)
                        {
                            title = "Unit Feat modifiers for Attack Values";
                            text = "Unit Feats can help your Troops in combat while embedding with them.";
                        }

                        if (pos == 31)
                        {
                            title = "Weapon Matrix modifier for Attack Values"; text = "Some weapons are specially powerful or weak versus certain types of armour";
                        }

                        if (pos == 32)
                        {
                            title = "Callibre Matrix modifier for Attack Values";
                            text = "Some armours require weapons to have a certain callibre to penetrate them well.";
                        }

                        for (idx = 0; idx <= atkMods[pos, side].Counter; idx++)
                        {
                            entryId = atkMods[pos, side].Id[idx];
                            entryMod = atkMods[pos, side].Weight[idx];
                            entryCount = atkMods[pos, side].Data1[idx];
                            if (entryCount > 0)
                            {
                                entryMod = (int)System.Math.Round(entryMod / (double)entryCount);
                            }

                            else
                            {
                                entryMod = 0;
                            }
                            text = text + "\r\n";
                            modText = "-";
                            if (entryMod > 0) { modText = "+" + entryMod + "%"; }
                            if (entryMod < 0)
                            {
                                modText = entryMod + "%";
                            }
                            if (entryMod == 0)
                            {
                                text = text + "For " + game.Data.SFTypeObj[entryId].Name + " there is NO modifier.";
                            }

                            else
                            {
                                text = text + "For " + game.Data.SFTypeObj[entryId].Name + " its " + modText + ".";
                            }
                            detail.Add(title, entryCount, -1, entryMod, side, 0, entryId, false, false);
                        }
                        category = pos;
                        avgMod = atkModSum[pos];
                        sampleWeight = atkModWeight[pos];

                        bool addAtk;
                        addAtk = true;
                        if (pos == 22 & sampleWeight == 0)
                        {
                            addAtk = false;
                        }
                        if (pos == 10)
                        {
                            category = 11;
                        }

                        if (pos == 11)
                        {
                            category = 10;
                        }

                        if (game.Data.RuleVar[419] < 1.0f && pos == 10 | pos == 11)
                        {
                            addAtk = false;
                        }

                        if (addAtk == true)
                        {
                            result.Add(title + "#" + text, 1, category, avgMod, side, sampleWeight, 0, false, false);
                        }
                    }

                    pos = pos + 1;
                }
                while (pos <= 32);
                pos = 8;
                do
                {
                    bool showHp;
                    showHp = true;

                    if (pos >= 10 & pos <= 15 | pos >= 22 & pos <= 28)
                    {
                        showHp = false;
                    }

                    if (showHp == true)
                    {
                        if (hpModWeight[pos] > 0)
                        {
                            hpModSum[pos] = (int)System.Math.Round(hpModSum[pos] / (double)hpModWeight[pos]);
                        }

                        else
                        {
                            hpModSum[pos] = 0;
                        }
                        if (pos == 8)
                        {
                            title = "Posture modifier on Hitpoints";
                            text = "The Posture your Formation(s) are set to can significantly alter the performance. For good or for bad.";
                        }

                        if (pos == 9)
                        {
                            title = "Profile modifier on Hitpoints"; text = "Some Regime Feats give a direct Combat Bonus.";
                        }
                        if (pos == 16)
                        {
                            title = "Multi-Unit cooperation modifier on Hitpoints";
                            text = "When multiple subunits of the same unit are close to eachother this modifier is applied.";
                        }

                        if (pos == 17)
                        {
                            title = "AI Bonus modifier on Hitpoints"; text = "The AI can get a Bonus to provide more challenge to the player.";
                        }

                        if (pos == 18)
                        {
                            title = "Hidden modifier on Hitpoints";
                            text = "If a target is not visible to the enemy a big penalty is applied. Get Recon up to reduce this.";
                        }

                        if (pos == 19)
                        {
                            title = "Highground modifier on Hitpoints"; text = "Attacking up hill gives penalties, attacking downhill gives bonuses.";
                        }

                        if (pos == 20)
                        {
                            title = "Close combat modifier on Hitpoints"; text = "Some trooptypes are vulnerable to assault.";
                        }

                        if (pos == 21)
                        {
                            title = "Regular Overstack modifier on Hitpoints";
                            text = "This modifier is applied if you are attacking with more Stack Points than can tactically be optimally deployed.";
                        }

                        if (pos == 22)
                        {
                            title = "Artillery Overstack modifier on Hitpoints";
                            text = "If to many rounds are fired a saturation effect can appear. Check the Artillery Stack Points for this.";
                        }

                        if (pos == 29)
                        {
                            title = "Leader Skill modifiers on Hitpoints";
                            text = "Your OHQ and SHQ Leaders can excert a positive influence on the performance of your Troops.";
                        }

                        if (pos == 30)
                        {
                            title = "Unit Feat modifiers on Hitpoints";
                            text = "Unit Feats can help your Troops in combat while embedding with them.";
                        }

                        if (pos == 31)
                        {
                            title = "Weapon Matrix modifier on Hitpoints"; text = "Some weapons are specially powerful or weak versus certain types of armour";
                        }

                        if (pos == 32)
                        {
                            title = "Callibre Matrix modifier on Hitpoints";
                            text = "Some armours require weapons to have a certain callibre to penetrate them well.";
                        }

                        for (idx = 0; idx <= hpMods[pos, side].Counter; idx++)
                        {
                            entryId = hpMods[pos, side].Id[idx];
                            entryMod = hpMods[pos, side].Weight[idx];
                            entryCount = hpMods[pos, side].Data1[idx];
                            if (entryCount > 0)
                            {
                                entryMod = (int)System.Math.Round(entryMod / (double)entryCount);
                            }

                            else
                            {
                                entryMod = 0;
                            }
                            text = text + "\r\n";
                            modText = "-";
                            if (entryMod > 0) { modText = "+" + entryMod + "%"; }
                            if (entryMod < 0)
                            {
                                modText = entryMod + "%";
                            }
                            if (entryMod == 0)
                            {
                                text = text + "For " + game.Data.SFTypeObj[entryId].Name + " there is NO modifier.";
                            }

                            else
                            {
                                text = text + "For " + game.Data.SFTypeObj[entryId].Name + " its " + modText + ".";
                            }

                            detail.Add(title, entryCount, -1, entryMod, side, 0, entryId, false, false);
                        }

                        category = pos;
                        avgMod = hpModSum[pos];
                        sampleWeight = hpModWeight[pos];
                        bool addHp;
                        addHp = true;
                        if (pos == 19 & sampleWeight == 0)
                        {
                            addHp = false;
                        }

                        if (pos == 20 & sampleWeight == 0)
                        {
                            addHp = false;
                        }

                        if (addHp == true)
                        {
                            result.Add(title + "#" + text, 1, category, avgMod, side, sampleWeight, 0, false, false);
                        }
                    }
                    pos = pos + 1;
                }
                while (pos <= 32);
                side = side + 1;
            }

            while (side <= 1);

            float[] cumulative;
            cumulative = new float[2];
            cumulative[0] = 100;
            cumulative[1] = 100;

            for (idx = 0; idx <= result.Counter; idx++)
            {
                result.Weight[idx] = result.Data1[idx];
                bool matched;
                matched = false;
                int weightedSum;
                weightedSum = 0;
                int matchWeight;
                matchWeight = 0;
                for (pos = 0; pos <= detail.Counter; pos++)
                {

                    if (result.Data3[idx] == detail.Data3[pos] && Strings.InStr(result.Id[idx], detail.Id[pos] + "#", CompareMethod.Binary) > 0)
                    {
                        matched = true;
                        matchWeight = matchWeight + detail.Weight[pos];
                        weightedSum = weightedSum + detail.Weight[pos] * detail.Data2[pos];
                    }
                }
                if (!(result.Data2[idx] == 0) & result.Data4[idx] > 0)
                {
                    if (matched == true)
                    {
                        int avgMatch;
                        avgMatch = (int)System.Math.Round(weightedSum / (double)matchWeight);

                        cumulative[result.Data3[idx]] = (float)(cumulative[result.Data3[idx]] * ((100 + avgMatch) / (double)100));
                    }

                    else
                    {
                        cumulative[result.Data3[idx]] = (float)(cumulative[result.Data3[idx]] * ((100 + result.Data2[idx]) / (double)100));
                    }
                }
            }
            result.Sort();
            cumulative[0] = cumulative[0] - 100;
            cumulative[1] = cumulative[1] - 100;

            result.Add("Cumulative modifier#All the estimated modifiers multiplied with eachother.", 1, 24, (int)System.Math.Round(cumulative[0]), 0, 1, 0, false, false);
            result.Add("Cumulative modifier#All the estimated modifiers multiplied with eachother.", 1, 24, (int)System.Math.Round(cumulative[1]), 1, 1, 0, false, false);

            for (idx = 0; idx <= game.TempCombat.ICounter; idx++)
            {
                if (game.TempCombat.IList[idx].IKilled > 0)
                {
                    if (game.TempCombat.IList[idx].IAttacker == 1)
                    {
                        killedAtt = killedAtt + 1;
                    }

                    else
                    {
                        killedDef = killedDef + 1;
                    }
                }

                else if (game.TempCombat.IList[idx].IRetreatMode == 1)
                {
                    if (game.TempCombat.IList[idx].IAttacker == 1)
                    {
                        retreatAtt = retreatAtt + 1;
                    }

                    else
                    {
                        retreatDef = retreatDef + 1;
                    }
                }

            }

            result.Add("killedAtt", killedAtt, -1, -1, -1, 0, 0, false, false);
            result.Add("killedDef", killedDef, -1, -1, -1, 0, 0, false, false);
            result.Add("retreatAtt", retreatAtt, -1, -1, -1, 0, 0, false, false);
            result.Add("retreatDef", retreatDef, -1, -1, -1, 0, 0, false, false);
            power = new int[2];
            power[0] = 0;
            power[1] = 0;

            for (idx = 0; idx <= game.TempCombat.ICounter; idx++)
            {
                if (game.TempCombat.IList[idx].totalAttackCount > 0 | game.TempCombat.IList[idx].AttackCount > 0 | game.TempCombat.CombatType == 1 & game.Data.SFTypeObj[game.TempCombat.IList[idx].ISFType].Attacks > 0)
                {
                    int attackerSide = game.TempCombat.IList[idx].IAttacker;
                    int sfType = game.TempCombat.IList[idx].ISFType;
                    int attacks = game.Data.SFTypeObj[sfType].Attacks;
                    int maxAttack = 0;
                    int maxHp = 0;
                    int level;
                    if (attackerSide == 1)
                    {
                        level = 0;
                        do
                        {
                            if (game.Data.TempString[400 + level].Length > 1)
                            {
                                if (game.Data.SFTypeObj[sfType].AttackPower[level] > maxAttack)
                                {
                                    maxAttack = game.Data.SFTypeObj[sfType].AttackPower[level];
                                }

                                if (game.Data.SFTypeObj[sfType].HitPoints[level] > maxHp)
                                {
                                    maxHp = game.Data.SFTypeObj[sfType].HitPoints[level];
                                }
                            }
                            level = level + 1;
                        }

                        while (level <= 19);

                    }
                    else
                    {
                        level = 0;
                        do
                        {
                            if (game.Data.TempString[400 + level].Length > 1)
                            {
                                if (game.Data.SFTypeObj[sfType].AttackPowerDef[level] > maxAttack)
                                {
                                    maxAttack = game.Data.SFTypeObj[sfType].AttackPowerDef[level];

                                }

                                if (game.Data.SFTypeObj[sfType].HitPointsDef[level] > maxHp)

                                {
                                    maxHp = game.Data.SFTypeObj[sfType].HitPointsDef[level];
                                }
                            }
                            level = level + 1;
                        }

                        while (level <= 19);
                    }

                    if (maxAttack < 1)
                    {
                        maxAttack = 1;
                    }

                    if (maxHp < 1)
                    {
                        maxHp = 1;
                    }

                    int estimate = (int)System.Math.Round(System.Math.Min(50000, attacks * System.Math.Min(5000, maxAttack)) * System.Math.Min(5000, maxHp) / (double)100);
                    power[attackerSide] = power[attackerSide] + estimate;
                }
            }

            result.Add("Defensive Power#A rough estimate of the defensive value of the forces. Both Attack + HP are taken into account.", 1, 27, power[0], 0, 1, 0, false, false);
            result.Add("Offensive Power#A rough estimate of the offensive value of the forces. Both Attack + HP are taken into account.", 1, 25, power[1], 1, 1, 0, false, false);
            power[0] = (int)System.Math.Round(power[0] * ((100 + cumulative[0]) / (float)100));
            power[1] = (int)System.Math.Round(power[1] * ((100 + cumulative[1]) / (float)100));
            result.Add("Modified Defensive Power#A rough estimate of the defensive value of the forces modified with all the estimated modifiers.", 1, 28, power[0], 0, 1, 0, false, false);

            result.Add("Modified Offensive Power#A rough estimate of the offensive value of the forces modified with all the estimated modifiers.", 1, 26, power[1], 1, 1, 0, false, false);
            result.Add("total battles simulated#counts logged during simulation", 1, 1001, decidedBattles + undecidedBattles, 0, 1, 0, false, false);
            result.Add("failures in simulated attacks#counts logged during simulation", 1, 1002, failures, 0, 1, 0, false, false);
            result.Add("standoffs in simulated attacks#counts logged during simulation", 1, 1003, standoffs, 0, 1, 0, false, false);
            result.Add("succeses in simulated attacks#counts logged during simulation", 1, 1004, successes, 0, 1, 0, false, false);
            for (idx = 0; idx <= game.TempCombat.UCounter; idx++)
            {
                int artCount = 0;
                int ammoSum = 0;
                for (pos = 0; pos <= game.TempCombat.ICounter; pos++)
                {
                    if (game.TempCombat.IList[pos].IUlistNr == idx && game.Data.SFTypeObj[game.TempCombat.IList[pos].ISFType].ArtRange > 0)
                    {
                        artCount = artCount + 1;
                        ammoSum = (int)System.Math.Round(ammoSum + game.TempCombat.IList[pos].ILisAmmoMod * 100);
                    }
                }

                if (artCount > 0)
                {
                    int avgAmmo = (int)System.Math.Round(ammoSum / (double)artCount);
                    result.Add("Ammo Modifier", avgAmmo, -1, game.TempCombat.UList[idx].UNr, 0, 0, 0, false, false);
                }
            }
            game.TempCombat = null;
            game.EditObj.TempUnitList = new UnitList();

            for (idx = 0; idx <= savedUnits.counter; idx++)
            {
                game.EditObj.TempUnitList.add(savedUnits.unr[idx], savedUnits.data[idx], savedUnits.data2[idx], savedUnits.data3[idx]);
            }

            return result;

        }



    }
}
