using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace WindowsApplication1
{
	public partial class HandyFunctionsclass
	{
		public SimpleStringList CombatPreviewStats(int targetX, int targetY)
		{
			int itemNr;
			int itemCount;
			int itemMod;
			int ammoMod;
			int ammoWeight;
			UnitList savedUnits;
			int fuelMod;
			int fuelWeight;
			int side;
			int i;
			int k;
			int level;
			bool swapped;
			int killedAttacker = 0;
			int killedDefender = 0;
			int retreatAttacker = 0;
			int retreatDefender = 0;
			int[] power;
			SimpleStringList stats;
			SimpleStringList details;
			string title;
			string verb = null;
			string text;
			string modText;
			int supplyMod;
			int supplyWeight;
			int landscapeWeight;
			int landscapeMod;
			int riverWeight;
			int riverMod;
			int concentricWeight;
			int concentricMod;
			int entrenchWeight;
			int entrenchMod;
			int readinessAttWeight;
			int readinessAttMod;
			int readinessHpWeight;
			int readinessHpMod;
			int experienceAttWeight;
			int experienceAttMod;
			int experienceHpWeight;
			int experienceHpMod;
			int combinedMod;
			Coordinate target = default(Coordinate);
			int swapUnit;
			int swapData;
			int swapData2;
			int swapData3;
			long[] attModSum = new long[100];
			long[] attModWeight = new long[100];
			long[] hpModSum = new long[100];
			long[] hpModWeight = new long[100];
			SimpleList[] landscapeList;
			SimpleList[] riverList;
			SimpleList[] entrenchList;
			SimpleList[] readinessAttList;
			SimpleList[] readinessHpList;
			SimpleList[] experienceAttList;
			SimpleList[] experienceHpList;
			SimpleList[] ammoList;
			SimpleList[] fuelList;
			SimpleList[,] attModList;
			SimpleList[,] hpModList;
			int sfType;
			int weight;
			int maxAttack;
			int maxHp;
			bool skillCounted;
			int row;
			bool showAtt;
			bool addAtt;
			bool showHp;
			bool addHp;
			bool found;
			int weightedSum;
			int weightTotal;
			int avgMod;
			int entryKind;
			int entryValue;
			int entryWeight;
			float[] cumulative;
			int rounds;
			int round;
			int maxAp;
			int unitAp;
			int attackerSide;
			int attacks;
			int bestAttack;
			int bestHp;
			int unitPower;
			int artCount;
			int ammoSum;
			int avgAmmo;

			stats = new SimpleStringList();
			details = new SimpleStringList();

			if (game.EditObj.TempUnitList.counter == -1)
			{
				return stats;
			}

			savedUnits = new UnitList();
			for (i = 0; i <= game.EditObj.TempUnitList.counter; i++)
			{
				savedUnits.add(game.EditObj.TempUnitList.unr[i], game.EditObj.TempUnitList.data[i],
				               game.EditObj.TempUnitList.data2[i], game.EditObj.TempUnitList.data3[i]);
			}
			for (i = 0; i <= game.EditObj.TempUnitList.counter - 1; i++)
			{
				swapped = false;
				for (k = 0; k <= game.EditObj.TempUnitList.counter - 1; k++)
				{
					if (game.EditObj.TempUnitList.unr[k] > game.EditObj.TempUnitList.unr[k + 1])
					{
						swapped = true;
						swapUnit = game.EditObj.TempUnitList.unr[k + 1];
						swapData = game.EditObj.TempUnitList.data[k + 1];
						swapData2 = game.EditObj.TempUnitList.data2[k + 1];
						swapData3 = game.EditObj.TempUnitList.data3[k + 1];
						game.EditObj.TempUnitList.unr[k + 1] = game.EditObj.TempUnitList.unr[k];
						game.EditObj.TempUnitList.data[k + 1] = game.EditObj.TempUnitList.data[k];
						game.EditObj.TempUnitList.data2[k + 1] = game.EditObj.TempUnitList.data2[k];
						game.EditObj.TempUnitList.data3[k + 1] = game.EditObj.TempUnitList.data3[k];
						game.EditObj.TempUnitList.unr[k] = swapUnit;
						game.EditObj.TempUnitList.data[k] = swapData;
						game.EditObj.TempUnitList.data2[k] = swapData2;
						game.EditObj.TempUnitList.data3[k] = swapData3;
					}
				}
				if (!swapped)
				{
					break;
				}
			}
			game.TempCombat = new CombatClass(game, true);
			target.x = targetX;
			target.y = targetY;
			target.onmap = true;
			DrawMod.RandyNumber = new System.Random((int)Math.Round((double)(game.Data.GameID * (game.SelectX + 1)) / (game.SelectY + 1)));
			VBMath.Rnd(-1f);
			VBMath.Randomize((int)Math.Round((double)(game.Data.GameID * (game.SelectX + 1)) / (game.SelectY + 1)));
			game.TempCombat.Init(target, 1, game.EditObj.TempUnitList, game.EditObj.OrderType, false, false, false);
			DrawMod.RandyNumber = new System.Random((int)Math.Round((double)(game.Data.GameID * (game.SelectX + 1)) / (game.SelectY + 1)));
			VBMath.Rnd(-1f);
			VBMath.Randomize((int)Math.Round((double)(game.Data.GameID * (game.SelectX + 1)) / (game.SelectY + 1)));

			rounds = 1;
			if (game.EditObj.TempUnitList.counter > -1)
			{
				maxAp = 0;
				for (i = 0; i <= game.EditObj.TempUnitList.counter; i++)
				{
					unitAp = game.HandyFunctionsObj.GetLowestAp(game.EditObj.TempUnitList.unr[i], false);
					if (unitAp > maxAp)
					{
						maxAp = unitAp;
					}
				}
				rounds = (int)Math.Round(Math.Floor(maxAp / 10.0));
				if (rounds < 1)
				{
					rounds = 1;
				}
			}
			if (game.Data.Product == 7)
			{
				rounds = Math.Min(5, rounds);
			}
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
			}
			DrawMod.RandyNumber = new System.Random();
			VBMath.Rnd(-1f);
			VBMath.Randomize((int)Math.Round((double)(game.Data.GameID * (game.SelectX + 1)) / (game.SelectY + 1)));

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
				landscapeList = new SimpleList[2];
				landscapeList[0] = new SimpleList();
				landscapeList[1] = new SimpleList();
				riverList = new SimpleList[2];
				riverList[0] = new SimpleList();
				riverList[1] = new SimpleList();
				entrenchList = new SimpleList[2];
				entrenchList[0] = new SimpleList();
				entrenchList[1] = new SimpleList();
				readinessAttList = new SimpleList[2];
				readinessAttList[0] = new SimpleList();
				readinessAttList[1] = new SimpleList();
				experienceAttList = new SimpleList[2];
				experienceAttList[0] = new SimpleList();
				experienceAttList[1] = new SimpleList();
				readinessHpList = new SimpleList[2];
				readinessHpList[0] = new SimpleList();
				readinessHpList[1] = new SimpleList();
				experienceHpList = new SimpleList[2];
				experienceHpList[0] = new SimpleList();
				experienceHpList[1] = new SimpleList();
				ammoList = new SimpleList[2];
				fuelList = new SimpleList[2];
				ammoList[0] = new SimpleList();
				ammoList[1] = new SimpleList();
				fuelList[0] = new SimpleList();
				fuelList[1] = new SimpleList();
				attModList = new SimpleList[40, 2];
				hpModList = new SimpleList[40, 2];
				for (k = 0; k <= 39; k++)
				{
					attModSum[k] = 0L;
					attModWeight[k] = 0L;
					hpModSum[k] = 0L;
					hpModWeight[k] = 0L;
					attModList[k, 0] = new SimpleList();
					hpModList[k, 0] = new SimpleList();
					attModList[k, 1] = new SimpleList();
					hpModList[k, 1] = new SimpleList();
				}
				for (k = 0; k <= game.TempCombat.RepCounter; k++)
				{
					itemNr = game.TempCombat.RepFrom[k];
					if (itemNr >= 10000 & game.TempCombat.RepType[k] == 1)
					{
						itemNr -= 10000;
						sfType = game.TempCombat.IList[itemNr].ISFType;
						maxAttack = 0;
						maxHp = 0;
						if (game.TempCombat.IList[itemNr].IAttacker == 1)
						{
							for (level = 0; level <= 19; level++)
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
						}
						else
						{
							for (level = 0; level <= 19; level++)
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
						}
						if (maxAttack < 1)
						{
							maxAttack = 1;
						}
						if (maxHp < 1)
						{
							maxHp = 1;
						}
						weight = (int)Math.Round(Math.Max(1, Math.Max(1, Math.Sqrt(maxAttack) * game.Data.SFTypeObj[sfType].Attacks + 1) * maxHp));
						weight = (int)Math.Round(weight / 100.0);
						if (weight < 1)
						{
							weight = 1;
						}
						if (game.TempCombat.IList[itemNr].IAttacker == side)
						{
							if (Strings.InStr(game.TempCombat.RepTitle[k], "=>", CompareMethod.Binary) > 0)
							{
								skillCounted = false;
								for (row = 0; row <= 30; row++)
								{
									if (game.TempCombat.RepCom[row, 0, k] == "Landscape" & !(game.TempCombat.RepCom[row, 1, k] == "?"))
									{
										landscapeWeight += weight;
										landscapeMod += (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, k])) * weight;
										if (landscapeList[side].FindNr(sfType, -1, -1, -1, -1, -1) == -1)
										{
											landscapeList[side].Add(sfType, 0, 0, 0, 0, 0, 0, false, false);
										}
										landscapeList[side].AddWeight(sfType, weight * (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, k])), 0, 0, 0, 0, 0, true, false, false);
										landscapeList[side].AddData(sfType, 1, weight);
									}
									if (game.TempCombat.RepCom[row, 0, k] == "Concentric" & !(game.TempCombat.RepCom[row, 1, k] == "?"))
									{
										concentricWeight += weight;
										concentricMod += (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, k])) * weight;
									}
									if (game.TempCombat.RepCom[row, 0, k] == "Readiness" & !(game.TempCombat.RepCom[row, 1, k] == "?"))
									{
										readinessAttWeight += weight;
										readinessAttMod += (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, k])) * weight;
										if (readinessAttList[side].FindNr(sfType, -1, -1, -1, -1, -1) == -1)
										{
											readinessAttList[side].Add(sfType, 0, 0, 0, 0, 0, 0, false, false);
										}
										readinessAttList[side].AddWeight(sfType, weight * (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, k])), 0, 0, 0, 0, 0, true, false, false);
										readinessAttList[side].AddData(sfType, 1, weight);
									}
									if (game.TempCombat.RepCom[row, 0, k] == "Experience" & !(game.TempCombat.RepCom[row, 1, k] == "?"))
									{
										experienceAttWeight += weight;
										experienceAttMod += (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, k])) * weight;
										if (experienceAttList[side].FindNr(sfType, -1, -1, -1, -1, -1) == -1)
										{
											experienceAttList[side].Add(sfType, 0, 0, 0, 0, 0, 0, false, false);
										}
										experienceAttList[side].AddWeight(sfType, weight * (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, k])), 0, 0, 0, 0, 0, true, false, false);
										experienceAttList[side].AddData(sfType, 1, weight);
									}
									if (game.TempCombat.RepCom[row, 0, k] == "Supply" & !(game.TempCombat.RepCom[row, 1, k] == "?"))
									{
										supplyWeight += weight;
										supplyMod += (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, k])) * weight;
									}
									if (game.TempCombat.RepCom[row, 0, k] == "Ammunition Mod" & !(game.TempCombat.RepCom[row, 1, k] == "?"))
									{
										ammoWeight += weight;
										ammoMod += (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, k])) * weight;
										if (ammoList[side].FindNr(sfType, -1, -1, -1, -1, -1) == -1)
										{
											ammoList[side].Add(sfType, 0, 0, 0, 0, 0, 0, false, false);
										}
										ammoList[side].AddWeight(sfType, weight * (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, k])), 0, 0, 0, 0, 0, true, false, false);
										ammoList[side].AddData(sfType, 1, weight);
									}
									if (game.TempCombat.RepCom[row, 0, k] == "Fuel Mod" & !(game.TempCombat.RepCom[row, 1, k] == "?"))
									{
										fuelWeight += weight;
										fuelMod += (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, k])) * weight;
										if (fuelList[side].FindNr(sfType, -1, -1, -1, -1, -1) == -1)
										{
											fuelList[side].Add(sfType, 0, 0, 0, 0, 0, 0, false, false);
										}
										fuelList[side].AddWeight(sfType, weight * (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, k])), 0, 0, 0, 0, 0, true, false, false);
										fuelList[side].AddData(sfType, 1, weight);
									}
									if (game.TempCombat.CombatType == 3 | game.TempCombat.CombatType == 4)
									{
										if (game.TempCombat.RepCom[row, 0, k] == "Direct Fire Mod" & !(game.TempCombat.RepCom[row, 1, k] == "?"))
										{
											attModWeight[10] += weight;
											attModSum[10] += (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, k])) * weight;
											if (attModList[10, side].FindNr(sfType, -1, -1, -1, -1, -1) == -1)
											{
												attModList[10, side].Add(sfType, 0, 0, 0, 0, 0, 0, false, false);
											}
											attModList[10, side].AddWeight(sfType, weight * (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, k])), 0, 0, 0, 0, 0, true, false, false);
											attModList[10, side].AddData(sfType, 1, weight);
										}
										if (game.TempCombat.RepCom[row, 0, k] == "Indirect Fire LOS Bonus" & !(game.TempCombat.RepCom[row, 1, k] == "?"))
										{
											attModWeight[11] += weight;
											attModSum[11] += (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, k])) * weight;
											if (attModList[11, side].FindNr(sfType, -1, -1, -1, -1, -1) == -1)
											{
												attModList[11, side].Add(sfType, 0, 0, 0, 0, 0, 0, false, false);
											}
											attModList[11, side].AddWeight(sfType, weight * (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, k])), 0, 0, 0, 0, 0, true, false, false);
											attModList[11, side].AddData(sfType, 1, weight);
										}
									}
									if (game.TempCombat.RepCom[row, 0, k] == "Weather" & !(game.TempCombat.RepCom[row, 1, k] == "?"))
									{
										attModWeight[12] += weight;
										attModSum[12] += (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, k])) * weight;
										if (attModList[12, side].FindNr(sfType, -1, -1, -1, -1, -1) == -1)
										{
											attModList[12, side].Add(sfType, 0, 0, 0, 0, 0, 0, false, false);
										}
										attModList[12, side].AddWeight(sfType, weight * (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, k])), 0, 0, 0, 0, 0, true, false, false);
										attModList[12, side].AddData(sfType, 1, weight);
									}
									if (game.TempCombat.RepCom[row, 0, k] == "Max attacked" & !(game.TempCombat.RepCom[row, 1, k] == "?"))
									{
										attModWeight[13] += weight;
										attModSum[13] += (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, k])) * weight;
										if (attModList[13, side].FindNr(sfType, -1, -1, -1, -1, -1) == -1)
										{
											attModList[13, side].Add(sfType, 0, 0, 0, 0, 0, 0, false, false);
										}
										attModList[13, side].AddWeight(sfType, weight * (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, k])), 0, 0, 0, 0, 0, true, false, false);
										attModList[13, side].AddData(sfType, 1, weight);
									}
									if (game.TempCombat.RepCom[row, 0, k] == "HQ" & !(game.TempCombat.RepCom[row, 1, k] == "?"))
									{
										attModWeight[14] += weight;
										attModSum[14] += (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, k])) * weight;
										if (attModList[14, side].FindNr(sfType, -1, -1, -1, -1, -1) == -1)
										{
											attModList[14, side].Add(sfType, 0, 0, 0, 0, 0, 0, false, false);
										}
										attModList[14, side].AddWeight(sfType, weight * (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, k])), 0, 0, 0, 0, 0, true, false, false);
										attModList[14, side].AddData(sfType, 1, weight);
									}
									if (game.TempCombat.RepCom[row, 0, k] == "Special" & !(game.TempCombat.RepCom[row, 1, k] == "?"))
									{
										attModWeight[15] += weight;
										attModSum[15] += (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, k])) * weight;
										if (attModList[15, side].FindNr(sfType, -1, -1, -1, -1, -1) == -1)
										{
											attModList[15, side].Add(sfType, 0, 0, 0, 0, 0, 0, false, false);
										}
										attModList[15, side].AddWeight(sfType, weight * (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, k])), 0, 0, 0, 0, 0, true, false, false);
										attModList[15, side].AddData(sfType, 1, weight);
									}
									if (game.TempCombat.RepCom[row, 0, k] == "Divisional" & !(game.TempCombat.RepCom[row, 1, k] == "?"))
									{
										attModWeight[16] += weight;
										attModSum[16] += (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, k])) * weight;
										if (attModList[16, side].FindNr(sfType, -1, -1, -1, -1, -1) == -1)
										{
											attModList[16, side].Add(sfType, 0, 0, 0, 0, 0, 0, false, false);
										}
										attModList[16, side].AddWeight(sfType, weight * (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, k])), 0, 0, 0, 0, 0, true, false, false);
										attModList[16, side].AddData(sfType, 1, weight);
									}
									if (game.TempCombat.RepCom[row, 0, k] == "AI Bonus" & !(game.TempCombat.RepCom[row, 1, k] == "?"))
									{
										attModWeight[17] += weight;
										attModSum[17] += (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, k])) * weight;
										if (attModList[17, side].FindNr(sfType, -1, -1, -1, -1, -1) == -1)
										{
											attModList[17, side].Add(sfType, 0, 0, 0, 0, 0, 0, false, false);
										}
										attModList[17, side].AddWeight(sfType, weight * (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, k])), 0, 0, 0, 0, 0, true, false, false);
										attModList[17, side].AddData(sfType, 1, weight);
									}
									if (game.TempCombat.RepCom[row, 0, k] == "Overstack" & !(game.TempCombat.RepCom[row, 1, k] == "?"))
									{
										attModWeight[21] += weight;
										attModSum[21] += (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, k])) * weight;
										if (attModList[21, side].FindNr(sfType, -1, -1, -1, -1, -1) == -1)
										{
											attModList[21, side].Add(sfType, 0, 0, 0, 0, 0, 0, false, false);
										}
										attModList[21, side].AddWeight(sfType, weight * (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, k])), 0, 0, 0, 0, 0, true, false, false);
										attModList[21, side].AddData(sfType, 1, weight);
									}
									if (game.TempCombat.RepCom[row, 0, k] == "Overstack Art" & !(game.TempCombat.RepCom[row, 1, k] == "?"))
									{
										attModWeight[22] += weight;
										attModSum[22] += (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, k])) * weight;
										if (attModList[22, side].FindNr(sfType, -1, -1, -1, -1, -1) == -1)
										{
											attModList[22, side].Add(sfType, 0, 0, 0, 0, 0, 0, false, false);
										}
										attModList[22, side].AddWeight(sfType, weight * (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, k])), 0, 0, 0, 0, 0, true, false, false);
										attModList[22, side].AddData(sfType, 1, weight);
									}
									if (game.TempCombat.RepCom[row, 0, k] == "Night penalty" & !(game.TempCombat.RepCom[row, 1, k] == "?"))
									{
										attModWeight[23] += weight;
										attModSum[23] += (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, k])) * weight;
										if (attModList[23, side].FindNr(sfType, -1, -1, -1, -1, -1) == -1)
										{
											attModList[23, side].Add(sfType, 0, 0, 0, 0, 0, 0, false, false);
										}
										attModList[23, side].AddWeight(sfType, weight * (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, k])), 0, 0, 0, 0, 0, true, false, false);
										attModList[23, side].AddData(sfType, 1, weight);
									}
									if (game.Data.Product == 7)
									{
										if (game.TempCombat.RepCom[row, 0, k] == "Posture Combat Bonus" & !(game.TempCombat.RepCom[row, 1, k] == "?"))
										{
											attModWeight[8] += weight;
											attModSum[8] += (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, k])) * weight;
											if (attModList[8, side].FindNr(sfType, -1, -1, -1, -1, -1) == -1)
											{
												attModList[8, side].Add(sfType, 0, 0, 0, 0, 0, 0, false, false);
											}
											attModList[8, side].AddWeight(sfType, weight * (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, k])), 0, 0, 0, 0, 0, true, false, false);
											attModList[8, side].AddData(sfType, 1, weight);
										}
										if (game.TempCombat.RepCom[row, 0, k] == "Profile Combat Bonus" & !(game.TempCombat.RepCom[row, 1, k] == "?"))
										{
											attModWeight[9] += weight;
											attModSum[9] += (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, k])) * weight;
											if (attModList[9, side].FindNr(sfType, -1, -1, -1, -1, -1) == -1)
											{
												attModList[9, side].Add(sfType, 0, 0, 0, 0, 0, 0, false, false);
											}
											attModList[9, side].AddWeight(sfType, weight * (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, k])), 0, 0, 0, 0, 0, true, false, false);
											attModList[9, side].AddData(sfType, 1, weight);
										}
										if (Strings.InStr(game.TempCombat.RepCom[row, 0, k], "Skill", CompareMethod.Binary) > 0 && !(game.TempCombat.RepCom[row, 1, k] == "?"))
										{
											if (!skillCounted)
											{
												attModWeight[29] += weight;
											}
											attModSum[29] += (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, k])) * weight;
											if (attModList[29, side].FindNr(sfType, -1, -1, -1, -1, -1) == -1)
											{
												attModList[29, side].Add(sfType, 0, 0, 0, 0, 0, 0, false, false);
											}
											attModList[29, side].AddWeight(sfType, weight * (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, k])), 0, 0, 0, 0, 0, true, false, false);
											if (!skillCounted)
											{
												attModList[29, side].AddData(sfType, 1, weight);
											}
											skillCounted = true;
										}
										if (game.TempCombat.RepCom[row, 0, k] == "Unit Feat Mod" & !(game.TempCombat.RepCom[row, 1, k] == "?"))
										{
											attModWeight[30] += weight;
											attModSum[30] += (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, k])) * weight;
											if (attModList[30, side].FindNr(sfType, -1, -1, -1, -1, -1) == -1)
											{
												attModList[30, side].Add(sfType, 0, 0, 0, 0, 0, 0, false, false);
											}
											attModList[30, side].AddWeight(sfType, weight * (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, k])), 0, 0, 0, 0, 0, true, false, false);
											attModList[30, side].AddData(sfType, 1, weight);
										}
										if (game.TempCombat.RepCom[row, 0, k] == "Weapon Matrix Mod" & !(game.TempCombat.RepCom[row, 1, k] == "?"))
										{
											attModWeight[31] += weight;
											attModSum[31] += (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, k])) * weight;
											if (attModList[31, side].FindNr(sfType, -1, -1, -1, -1, -1) == -1)
											{
												attModList[31, side].Add(sfType, 0, 0, 0, 0, 0, 0, false, false);
											}
											attModList[31, side].AddWeight(sfType, weight * (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, k])), 0, 0, 0, 0, 0, true, false, false);
											attModList[31, side].AddData(sfType, 1, weight);
										}
										if (game.TempCombat.RepCom[row, 0, k] == "Callibre Matrix Mod" & !(game.TempCombat.RepCom[row, 1, k] == "?"))
										{
											attModWeight[32] += weight;
											attModSum[32] += (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, k])) * weight;
											if (attModList[32, side].FindNr(sfType, -1, -1, -1, -1, -1) == -1)
											{
												attModList[32, side].Add(sfType, 0, 0, 0, 0, 0, 0, false, false);
											}
											attModList[32, side].AddWeight(sfType, weight * (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 1, k])), 0, 0, 0, 0, 0, true, false, false);
											attModList[32, side].AddData(sfType, 1, weight);
										}
									}
								}
							}
							if (Strings.InStr(game.TempCombat.RepTitle[k], "<=", CompareMethod.Binary) > 0)
							{
								for (row = 0; row <= 30; row++)
								{
									if (game.TempCombat.RepCom[row, 3, k] == "River" & !(game.TempCombat.RepCom[row, 4, k] == "?"))
									{
										riverWeight += weight;
										riverMod += (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, k])) * weight;
										if (riverList[side].FindNr(sfType, -1, -1, -1, -1, -1) == -1)
										{
											riverList[side].Add(sfType, 0, 0, 0, 0, 0, 0, false, false);
										}
										riverList[side].AddWeight(sfType, weight * (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, k])), 0, 0, 0, 0, 0, true, false, false);
										riverList[side].AddData(sfType, 1, weight);
									}
									if (game.TempCombat.RepCom[row, 3, k] == "Entrenchment" & !(game.TempCombat.RepCom[row, 4, k] == "?"))
									{
										entrenchWeight += weight;
										entrenchMod += (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, k])) * weight;
										if (entrenchList[side].FindNr(sfType, -1, -1, -1, -1, -1) == -1)
										{
											entrenchList[side].Add(sfType, 0, 0, 0, 0, 0, 0, false, false);
										}
										entrenchList[side].AddWeight(sfType, weight * (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, k])), 0, 0, 0, 0, 0, true, false, false);
										entrenchList[side].AddData(sfType, 1, weight);
									}
									if (game.TempCombat.RepCom[row, 3, k] == "Readiness" & !(game.TempCombat.RepCom[row, 4, k] == "?"))
									{
										readinessHpWeight += weight;
										readinessHpMod += (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, k])) * weight;
										if (readinessHpList[side].FindNr(sfType, -1, -1, -1, -1, -1) == -1)
										{
											readinessHpList[side].Add(sfType, 0, 0, 0, 0, 0, 0, false, false);
										}
										readinessHpList[side].AddWeight(sfType, weight * (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, k])), 0, 0, 0, 0, 0, true, false, false);
										readinessHpList[side].AddData(sfType, 1, weight);
									}
									if (game.TempCombat.RepCom[row, 3, k] == "Experience" & !(game.TempCombat.RepCom[row, 4, k] == "?"))
									{
										experienceHpWeight += weight;
										experienceHpMod += (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, k])) * weight;
										if (experienceHpList[side].FindNr(sfType, -1, -1, -1, -1, -1) == -1)
										{
											experienceHpList[side].Add(sfType, 0, 0, 0, 0, 0, 0, false, false);
										}
										experienceHpList[side].AddWeight(sfType, weight * (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, k])), 0, 0, 0, 0, 0, true, false, false);
										experienceHpList[side].AddData(sfType, 1, weight);
									}
									if (game.TempCombat.RepCom[row, 3, k] == "Divisional" & !(game.TempCombat.RepCom[row, 4, k] == "?"))
									{
										hpModWeight[16] += weight;
										hpModSum[16] += (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, k])) * weight;
										if (hpModList[16, side].FindNr(sfType, -1, -1, -1, -1, -1) == -1)
										{
											hpModList[16, side].Add(sfType, 0, 0, 0, 0, 0, 0, false, false);
										}
										hpModList[16, side].AddWeight(sfType, weight * (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, k])), 0, 0, 0, 0, 0, true, false, false);
										hpModList[16, side].AddData(sfType, 1, weight);
									}
									if (game.TempCombat.RepCom[row, 3, k] == "AI Bonus" & !(game.TempCombat.RepCom[row, 4, k] == "?"))
									{
										hpModWeight[17] += weight;
										hpModSum[17] += (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, k])) * weight;
										if (hpModList[17, side].FindNr(sfType, -1, -1, -1, -1, -1) == -1)
										{
											hpModList[17, side].Add(sfType, 0, 0, 0, 0, 0, 0, false, false);
										}
										hpModList[17, side].AddWeight(sfType, weight * (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, k])), 0, 0, 0, 0, 0, true, false, false);
										hpModList[17, side].AddData(sfType, 1, weight);
									}
									if ((game.TempCombat.RepCom[row, 3, k] == "Defender has highground" | game.TempCombat.RepCom[row, 3, k] == "Attacker has highground") & !(game.TempCombat.RepCom[row, 4, k] == "?"))
									{
										hpModWeight[19] += weight;
										hpModSum[19] += (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, k])) * weight;
										if (hpModList[19, side].FindNr(sfType, -1, -1, -1, -1, -1) == -1)
										{
											hpModList[19, side].Add(sfType, 0, 0, 0, 0, 0, 0, false, false);
										}
										hpModList[19, side].AddWeight(sfType, weight * (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, k])), 0, 0, 0, 0, 0, true, false, false);
										hpModList[19, side].AddData(sfType, 1, weight);
									}
									if ((game.TempCombat.RepCom[row, 3, k] == "Very close combat" | game.TempCombat.RepCom[row, 3, k] == "Close combat") & !(game.TempCombat.RepCom[row, 4, k] == "?"))
									{
										hpModWeight[20] += weight;
										hpModSum[20] += (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, k])) * weight;
										if (hpModList[20, side].FindNr(sfType, -1, -1, -1, -1, -1) == -1)
										{
											hpModList[20, side].Add(sfType, 0, 0, 0, 0, 0, 0, false, false);
										}
										hpModList[20, side].AddWeight(sfType, weight * (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, k])), 0, 0, 0, 0, 0, true, false, false);
										hpModList[20, side].AddData(sfType, 1, weight);
									}
									if (game.TempCombat.RepCom[row, 3, k] == "Overstack" & !(game.TempCombat.RepCom[row, 4, k] == "?"))
									{
										hpModWeight[21] += weight;
										hpModSum[21] += (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, k])) * weight;
										if (hpModList[21, side].FindNr(sfType, -1, -1, -1, -1, -1) == -1)
										{
											hpModList[21, side].Add(sfType, 0, 0, 0, 0, 0, 0, false, false);
										}
										hpModList[21, side].AddWeight(sfType, weight * (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, k])), 0, 0, 0, 0, 0, true, false, false);
										hpModList[21, side].AddData(sfType, 1, weight);
									}
									if (game.Data.Product == 7)
									{
										if (game.TempCombat.RepCom[row, 3, k] == "Posture Combat Bonus" & !(game.TempCombat.RepCom[row, 4, k] == "?"))
										{
											hpModWeight[8] += weight;
											hpModSum[8] += (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, k])) * weight;
											if (hpModList[8, side].FindNr(sfType, -1, -1, -1, -1, -1) == -1)
											{
												hpModList[8, side].Add(sfType, 0, 0, 0, 0, 0, 0, false, false);
											}
											hpModList[8, side].AddWeight(sfType, weight * (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, k])), 0, 0, 0, 0, 0, true, false, false);
											hpModList[8, side].AddData(sfType, 1, weight);
										}
										if (Strings.InStr(game.TempCombat.RepCom[row, 3, k], "Skill", CompareMethod.Binary) > 0 & !(game.TempCombat.RepCom[row, 4, k] == "?"))
										{
											hpModWeight[29] += weight;
											hpModSum[29] += (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, k])) * weight;
											if (hpModList[29, side].FindNr(sfType, -1, -1, -1, -1, -1) == -1)
											{
												hpModList[29, side].Add(sfType, 0, 0, 0, 0, 0, 0, false, false);
											}
											hpModList[29, side].AddWeight(sfType, weight * (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, k])), 0, 0, 0, 0, 0, true, false, false);
											hpModList[29, side].AddData(sfType, 1, weight);
										}
										if (game.TempCombat.RepCom[row, 3, k] == "Unit Feat Mod" & !(game.TempCombat.RepCom[row, 4, k] == "?"))
										{
											hpModWeight[30] += weight;
											hpModSum[30] += (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, k])) * weight;
											if (hpModList[30, side].FindNr(sfType, -1, -1, -1, -1, -1) == -1)
											{
												hpModList[30, side].Add(sfType, 0, 0, 0, 0, 0, 0, false, false);
											}
											hpModList[30, side].AddWeight(sfType, weight * (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, k])), 0, 0, 0, 0, 0, true, false, false);
											hpModList[30, side].AddData(sfType, 1, weight);
										}
										if (game.TempCombat.RepCom[row, 3, k] == "Weapon Matrix Mod" & !(game.TempCombat.RepCom[row, 4, k] == "?"))
										{
											hpModWeight[31] += weight;
											hpModSum[31] += (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, k])) * weight;
											if (hpModList[31, side].FindNr(sfType, -1, -1, -1, -1, -1) == -1)
											{
												hpModList[31, side].Add(sfType, 0, 0, 0, 0, 0, 0, false, false);
											}
											hpModList[31, side].AddWeight(sfType, weight * (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, k])), 0, 0, 0, 0, 0, true, false, false);
											hpModList[31, side].AddData(sfType, 1, weight);
										}
										if (game.TempCombat.RepCom[row, 3, k] == "Callibre Matrix Mod" & !(game.TempCombat.RepCom[row, 4, k] == "?"))
										{
											hpModWeight[32] += weight;
											hpModSum[32] += (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, k])) * weight;
											if (hpModList[32, side].FindNr(sfType, -1, -1, -1, -1, -1) == -1)
											{
												hpModList[32, side].Add(sfType, 0, 0, 0, 0, 0, 0, false, false);
											}
											hpModList[32, side].AddWeight(sfType, weight * (int)Math.Round(Conversion.Val(game.TempCombat.RepCom[row, 4, k])), 0, 0, 0, 0, 0, true, false, false);
											hpModList[32, side].AddData(sfType, 1, weight);
										}
									}
								}
							}
						}
					}
				}

				if (landscapeWeight > 0)
				{
					landscapeMod = (int)Math.Round(landscapeMod / (double)landscapeWeight);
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
				text = "The Landscape modifier for the Attack Values of the Troops having to " + verb + " the Landscape: '" +
				       game.Data.LandscapeTypeObj[game.Data.MapObj[0].HexObj[targetX, targetY].LandscapeType].Name + "'.";
				for (i = 0; i <= landscapeList[side].Counter; i++)
				{
					itemNr = landscapeList[side].Id[i];
					itemMod = landscapeList[side].Weight[i];
					itemCount = landscapeList[side].Data1[i];
					if (itemCount > 0)
					{
						itemMod = (int)Math.Round(itemMod / (double)itemCount);
					}
					else
					{
						itemMod = 0;
					}
					text = text + "\r\n";
					modText = "-";
					if (itemMod > 0)
					{
						modText = "+" + itemMod.ToString() + "%";
					}
					if (itemMod < 0)
					{
						modText = itemMod.ToString() + "%";
					}
					if (itemMod == 0)
					{
						text = text + "For " + game.Data.SFTypeObj[itemNr].Name + " there is NO modifier.";
					}
					else
					{
						text = text + "For " + game.Data.SFTypeObj[itemNr].Name + " its " + modText + ".";
					}
					details.Add(title, itemCount, -1, itemMod, side, 0, itemNr, false, false);
				}
				stats.Add(title + "#" + text, 1, 1, landscapeMod, side, landscapeWeight, 0, true, false);
				if (side == 1)
				{
					if (riverWeight > 0)
					{
						riverMod = (int)Math.Round(riverMod / (double)riverWeight);
					}
					else
					{
						riverMod = 0;
					}
					title = "River modifier of Hitpoints";
					text = "The River modifier of the Hitpoints for attacking over it.";
					for (i = 0; i <= riverList[side].Counter; i++)
					{
						itemNr = riverList[side].Id[i];
						itemMod = riverList[side].Weight[i];
						itemCount = riverList[side].Data1[i];
						if (itemCount > 0)
						{
							itemMod = (int)Math.Round(itemMod / (double)itemCount);
						}
						else
						{
							itemMod = 0;
						}
						text = text + "\r\n";
						modText = "-";
						if (itemMod > 0)
						{
							modText = "+" + itemMod.ToString() + "%";
						}
						if (itemMod < 0)
						{
							modText = itemMod.ToString() + "%";
						}
						if (itemMod == 0)
						{
							text = text + "For " + game.Data.SFTypeObj[itemNr].Name + " there is NO modifier.";
						}
						else
						{
							text = text + "For " + game.Data.SFTypeObj[itemNr].Name + " its " + modText + ".";
						}
						details.Add(title, itemCount, -1, itemMod, side, 0, itemNr, false, false);
					}
					stats.Add(title + "#" + text, 1, 2, riverMod, side, riverWeight, 0, true, false);
				}
				if (side == 1)
				{
					if (concentricWeight > 0)
					{
						concentricMod = (int)Math.Round(concentricMod / (double)concentricWeight);
					}
					else
					{
						concentricMod = 0;
					}
					title = "Concentric attack modifier for offensive Attack Values ";
					text = "From the more sides you attack, the more bonus you'll get.";
					stats.Add(title + "#" + text, 1, 3, concentricMod, side, 1, 0, true, false);
				}
				if (entrenchWeight > 0)
				{
					entrenchMod = (int)Math.Round(entrenchMod / (double)entrenchWeight);
				}
				else
				{
					entrenchMod = 0;
				}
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
				for (i = 0; i <= entrenchList[side].Counter; i++)
				{
					itemNr = entrenchList[side].Id[i];
					itemMod = entrenchList[side].Weight[i];
					itemCount = entrenchList[side].Data1[i];
					if (itemCount > 0)
					{
						itemMod = (int)Math.Round(itemMod / (double)itemCount);
					}
					else
					{
						itemMod = 0;
					}
					text = text + "\r\n";
					modText = "-";
					if (itemMod > 0)
					{
						modText = "+" + itemMod.ToString() + "%";
					}
					if (itemMod < 0)
					{
						modText = itemMod.ToString() + "%";
					}
					if (itemMod == 0)
					{
						text = text + "For " + game.Data.SFTypeObj[itemNr].Name + " there is NO modifier.";
					}
					else
					{
						text = text + "For " + game.Data.SFTypeObj[itemNr].Name + " its " + modText + ".";
					}
					details.Add(title, itemCount, -1, itemMod, side, 0, itemNr, false, false);
				}
				stats.Add(title + "#" + text, 1, 4, entrenchMod, side, entrenchWeight, 0, true, false);
				if (readinessAttMod > 0 & readinessAttWeight > 0)
				{
					readinessAttMod = Math.Max(1, (int)Math.Round(readinessAttMod / (double)readinessAttWeight));
				}
				else if (readinessAttMod < 0 & readinessAttWeight > 0)
				{
					readinessAttMod = Math.Min(-1, (int)Math.Round(readinessAttMod / (double)readinessAttWeight));
				}
				else if (readinessAttWeight > 0)
				{
					readinessAttMod = (int)Math.Round(readinessAttMod / (double)readinessAttWeight);
				}
				else
				{
					readinessAttMod = 0;
				}
				title = "Readiness modifier on Attack Values";
				text = "The Readiness levels modify the Attack Values and the Hitpoints of Troops. ";
				for (i = 0; i <= readinessAttList[side].Counter; i++)
				{
					itemNr = readinessAttList[side].Id[i];
					itemMod = readinessAttList[side].Weight[i];
					itemCount = readinessAttList[side].Data1[i];
					if (itemCount > 0)
					{
						itemMod = (int)Math.Round(itemMod / (double)itemCount);
					}
					else
					{
						itemMod = 0;
					}
					text = text + "\r\n";
					modText = "-";
					if (itemMod > 0)
					{
						modText = "+" + itemMod.ToString() + "%";
					}
					if (itemMod < 0)
					{
						modText = itemMod.ToString() + "%";
					}
					if (itemMod == 0)
					{
						text = text + "For " + game.Data.SFTypeObj[itemNr].Name + " there is NO modifier.";
					}
					else
					{
						text = text + "For " + game.Data.SFTypeObj[itemNr].Name + " its " + modText + ".";
					}
					details.Add(title, itemCount, -1, itemMod, side, 0, itemNr, false, false);
				}
				stats.Add(title + "#" + text, 1, 5, readinessAttMod, side, readinessAttWeight, 0, true, false);
				if (readinessHpWeight > 0)
				{
					readinessHpMod = (int)Math.Round(readinessHpMod / (double)readinessHpWeight);
				}
				else
				{
					readinessHpMod = 0;
				}
				title = "Readiness modifier on Hitpoints";
				text = "The Readiness levels modify the Attack Values and the Hitpoints of Troops. ";
				for (i = 0; i <= readinessHpList[side].Counter; i++)
				{
					itemNr = readinessHpList[side].Id[i];
					itemMod = readinessHpList[side].Weight[i];
					itemCount = readinessHpList[side].Data1[i];
					if (itemCount > 0)
					{
						itemMod = (int)Math.Round(itemMod / (double)itemCount);
					}
					else
					{
						itemMod = 0;
					}
					text = text + "\r\n";
					modText = "-";
					if (itemMod > 0)
					{
						modText = "+" + itemMod.ToString() + "%";
					}
					if (itemMod < 0)
					{
						modText = itemMod.ToString() + "%";
					}
					if (itemMod == 0)
					{
						text = text + "For " + game.Data.SFTypeObj[itemNr].Name + " there is NO modifier.";
					}
					else
					{
						text = text + "For " + game.Data.SFTypeObj[itemNr].Name + " its " + modText + ".";
					}
					details.Add(title, itemCount, -1, itemMod, side, 0, itemNr, false, false);
				}
				stats.Add(title + "#" + text, 1, 5, readinessHpMod, side, readinessHpWeight, 0, true, false);
				if (experienceAttWeight > 0)
				{
					experienceAttMod = (int)Math.Round(experienceAttMod / (double)experienceAttWeight);
				}
				else
				{
					experienceAttMod = 0;
				}
				title = "Experience modifier on Attack Values";
				text = "The Experience levels modify the Attack Values and the Hitpoints of Troops. ";
				for (i = 0; i <= experienceAttList[side].Counter; i++)
				{
					itemNr = experienceAttList[side].Id[i];
					itemMod = experienceAttList[side].Weight[i];
					itemCount = experienceAttList[side].Data1[i];
					if (itemCount > 0)
					{
						itemMod = (int)Math.Round(itemMod / (double)itemCount);
					}
					else
					{
						itemMod = 0;
					}
					text = text + "\r\n";
					modText = "-";
					if (itemMod > 0)
					{
						modText = "+" + itemMod.ToString() + "%";
					}
					if (itemMod < 0)
					{
						modText = itemMod.ToString() + "%";
					}
					if (itemMod == 0)
					{
						text = text + "For " + game.Data.SFTypeObj[itemNr].Name + " there is NO modifier.";
					}
					else
					{
						text = text + "For " + game.Data.SFTypeObj[itemNr].Name + " its " + modText + ".";
					}
					details.Add(title, itemCount, -1, itemMod, side, 0, itemNr, false, false);
				}
				stats.Add(title + "#" + text, 1, 6, experienceAttMod, side, experienceAttWeight, 0, true, false);
				if (experienceHpWeight > 0)
				{
					experienceHpMod = (int)Math.Round(experienceHpMod / (double)experienceHpWeight);
				}
				else
				{
					experienceHpMod = 0;
				}
				title = "Experience modifier on Hitpoints";
				text = "The Experience levels modify the Attack Values and the Hitpoints of Troops. ";
				for (i = 0; i <= experienceHpList[side].Counter; i++)
				{
					itemNr = experienceHpList[side].Id[i];
					itemMod = experienceHpList[side].Weight[i];
					itemCount = experienceHpList[side].Data1[i];
					if (itemCount > 0)
					{
						itemMod = (int)Math.Round(itemMod / (double)itemCount);
					}
					else
					{
						itemMod = 0;
					}
					text = text + "\r\n";
					modText = "-";
					if (itemMod > 0)
					{
						modText = "+" + itemMod.ToString() + "%";
					}
					if (itemMod < 0)
					{
						modText = itemMod.ToString() + "%";
					}
					if (itemMod == 0)
					{
						text = text + "For " + game.Data.SFTypeObj[itemNr].Name + " there is NO modifier.";
					}
					else
					{
						text = text + "For " + game.Data.SFTypeObj[itemNr].Name + " its " + modText + ".";
					}
					details.Add(title, itemCount, -1, itemMod, side, 0, itemNr, false, false);
				}
				stats.Add(title + "#" + text, 1, 6, experienceHpMod, side, experienceHpWeight, 0, true, false);
				if (supplyWeight > 0)
				{
					supplyMod = (int)Math.Round(supplyMod / (double)supplyWeight);
				}
				else
				{
					supplyMod = 0;
				}
				if (ammoWeight > 0)
				{
					ammoMod = (int)Math.Round(ammoMod / (double)ammoWeight);
				}
				else
				{
					ammoMod = 0;
				}
				if (fuelWeight > 0)
				{
					fuelMod = (int)Math.Round(fuelMod / (double)fuelWeight);
				}
				else
				{
					fuelMod = 0;
				}
				combinedMod = (int)Math.Round((100 + supplyMod) * ((100 + ammoMod) / 100.0) * ((100 + fuelMod) / 100.0));
				combinedMod = combinedMod - 100;
				title = "Supply/Ammo/Fuel modifier of ";
				if (side == 1)
				{
					title = title + "Offensive Attack Values";
				}
				if (side == 0)
				{
					title = title + "Defensive Attack Values";
				}
				text = "Supply Consumption, Ammunition and Fuel Modifiers can impose a heavy negative modifier on the Attack Values.\r\n";
				if (supplyWeight > 0 | ammoWeight > 0 | fuelWeight > 0)
				{
					text = text + "The Supply Consumption modifier is " + supplyMod.ToString() + "%\r\n";
					text = text + "The Ammunition modifier is " + ammoMod.ToString() + "%\r\n";
					text = text + "The Fuel modifier is " + fuelMod.ToString() + "%\r\n";
					text = text + "=> The combined modifier of the above is: " + combinedMod.ToString() + "%.\r\n";

					for (i = 0; i <= ammoList[side].Counter; i++)
					{
						if (i == 0)
						{
							text = text + "\r\nAMMUNITION MODIFIERS:";
						}
						itemNr = ammoList[side].Id[i];
						itemMod = ammoList[side].Weight[i];
						itemCount = ammoList[side].Data1[i];
						if (itemCount > 0)
						{
							itemMod = (int)Math.Round(itemMod / (double)itemCount);
						}
						else
						{
							itemMod = 0;
						}
						text = text + "\r\n";
						modText = "-";
						if (itemMod > 0)
						{
							modText = "+" + itemMod.ToString() + "%";
						}
						if (itemMod < 0)
						{
							modText = itemMod.ToString() + "%";
						}
						if (itemMod == 0)
						{
							text = text + "For " + game.Data.SFTypeObj[itemNr].Name + " there is NO modifier.";
						}
						else
						{
							text = text + "For " + game.Data.SFTypeObj[itemNr].Name + " its " + modText + ".";
						}
						details.Add(title, itemCount, -1, itemMod, side, 0, itemNr, false, false);
					}
					for (i = 0; i <= fuelList[side].Counter; i++)
					{
						if (i == 0)
						{
							text = text + "\r\n\r\nFUEL MODIFIERS:";
						}
						itemNr = fuelList[side].Id[i];
						itemMod = fuelList[side].Weight[i];
						itemCount = fuelList[side].Data1[i];
						if (itemCount > 0)
						{
							itemMod = (int)Math.Round(itemMod / (double)itemCount);
						}
						else
						{
							itemMod = 0;
						}
						text = text + "\r\n";
						modText = "-";
						if (itemMod > 0)
						{
							modText = "+" + itemMod.ToString() + "%";
						}
						if (itemMod < 0)
						{
							modText = itemMod.ToString() + "%";
						}
						if (itemMod == 0)
						{
							text = text + "For " + game.Data.SFTypeObj[itemNr].Name + " there is NO modifier.";
						}
						else
						{
							text = text + "For " + game.Data.SFTypeObj[itemNr].Name + " its " + modText + ".";
						}
						details.Add(title, itemCount, -1, itemMod, side, 0, itemNr, false, false);
					}
				}
				stats.Add(title + "#" + text, 1, 7, combinedMod, side, supplyWeight, 0, true, false);
				title = "Supply modifier on Hitpoints";
				text = "Supply Consumption can impose a heavy negative modifier on the Hitpoints.\r\n";
				if (supplyWeight > 0)
				{
					text = text + "The Supply Consumption modifier is " + supplyMod.ToString() + "%\r\n";
				}
				stats.Add(title + "#" + text, 1, 7, supplyMod, side, supplyWeight, 0, true, false);
				for (k = 8; k <= 32; k++)
				{
					if (!(game.TempCombat.CombatType == 3 | game.TempCombat.CombatType == 4))
					{
						showAtt = true;
						if (k == 10 | k == 11)
						{
							showAtt = false;
						}
					}
					else
					{
						showAtt = true;
					}
					if (k >= 24 & k <= 28)
					{
						showAtt = false;
					}
					if (k >= 18 & k <= 20)
					{
						showAtt = false;
					}
					if (showAtt)
					{
						if (attModWeight[k] > 0L)
						{
							attModSum[k] = (int)Math.Round(attModSum[k] / (double)attModWeight[k]);
						}
						else
						{
							attModSum[k] = 0L;
						}
						if (k == 8)
						{
							title = "Posture modifier for Attack Values";
							text = "The Posture your Formation(s) are set to can significantly alter the performance. For good or for bad.";
						}
						if (k == 9)
						{
							title = "Profile modifier for Attack Values";
							text = "Some Regime Feats give a direct Combat Bonus.";
						}
						if (k == 10)
						{
							title = "Direct Fire LOS modifier for Attack Values";
							text =
								"This modifier is heavily impact by interrupted or semi-blocked line of sight and visibility by the Unit in question.";
						}
						if (k == 11)
						{
							title = "Indirect Fire LOS Bonus modifier for Attack Values";
							text = "If you have good line of sight by any Unit on the target Indirect fire gets a bonus.";
						}
						if (k == 12)
						{
							title = "Weather/Global modifier for Attack Values";
							text = "This modifier is based on Global or Weather settings and applies to everybody.";
						}
						if (k == 13)
						{
							title = "Max Attacked (Attack saturation) modifier for Attack Values";
							text = "This modifier turns negative if you are committing to much firepower on a to little quantity of targets.";
						}
						if (k == 14)
						{
							title = "HQ / Staff / Officer Bonus modifier for Attack Values";
							text =
								"Depends on four factors: HQ Power (distance), Staff : Troops ratio, Officer Staff Points : Staff ratio and Officer Rating.";
						}
						if (k == 15)
						{
							title = "Special modifier for Attack Values";
							text = "This modifier is usual created by playing Card on Units or by Scripted events.";
						}
						if (k == 16)
						{
							title = "Multi-Unit cooperation modifier for Attack Values";
							text = "When multiple subunits of the same unit are close to eachother this modifier is applied.";
						}
						if (k == 17)
						{
							title = "AI Bonus modifier for Attack Values";
							text = "The AI can get a Bonus to provide more challenge to the player.";
						}
						if (k == 18)
						{
							title = "Hidden modifier for Attack Values";
							text = "If a target is not visible to the enemy a big penalty is applied. Get Recon up to reduce this.";
						}
						if (k == 19)
						{
							title = "Highground modifier for Attack Values";
							text = "Attacking up hill gives penalties, attacking downhill gives bonuses.";
						}
						if (k == 20)
						{
							title = "Close combat modifier for Attack Values";
							text = "Some trooptypes are vulnerable to assault.";
						}
						if (k == 21)
						{
							title = "Regular Overstack modifier for Attack Values";
							text =
								"This modifier is applied if you are attacking with more Stack Points than can tactically be optimally deployed.";
						}
						if (k == 22)
						{
							title = "Artillery Overstack modifier for Attack Values";
							text =
								"If too many rounds are fired a saturation effect can appear. Check the Artillery Stack Points for this.";
						}
						if (k == 23)
						{
							title = "Night Penalty modifier for Attack Values";
							text = "This modifier is applied during Night Turns.";
						}
						if (k == 29)
						{
							title = "Leader Skill modifiers for Attack Values";
							text = "Your OHQ and SHQ Leaders can excert a positive influence on the performance of your Troops.";
						}
						if (k == 30)
						{
							title = "Unit Feat modifiers for Attack Values";
							text = "Unit Feats can help your Troops in combat while embedding with them.";
						}
						if (k == 31)
						{
							title = "Weapon Matrix modifier for Attack Values";
							text = "Some weapons are specially powerful or weak versus certain types of armour";
						}
						if (k == 32)
						{
							title = "Callibre Matrix modifier for Attack Values";
							text = "Some armours require weapons to have a certain callibre to penetrate them well.";
						}
						for (i = 0; i <= attModList[k, side].Counter; i++)
						{
							itemNr = attModList[k, side].Id[i];
							itemMod = attModList[k, side].Weight[i];
							itemCount = attModList[k, side].Data1[i];
							if (itemCount > 0)
							{
								itemMod = (int)Math.Round(itemMod / (double)itemCount);
							}
							else
							{
								itemMod = 0;
							}
							text = text + "\r\n";
							modText = "-";
							if (itemMod > 0)
							{
								modText = "+" + itemMod.ToString() + "%";
							}
							if (itemMod < 0)
							{
								modText = itemMod.ToString() + "%";
							}
							if (itemMod == 0)
							{
								text = text + "For " + game.Data.SFTypeObj[itemNr].Name + " there is NO modifier.";
							}
							else
							{
								text = text + "For " + game.Data.SFTypeObj[itemNr].Name + " its " + modText + ".";
							}
							details.Add(title, itemCount, -1, itemMod, side, 0, itemNr, false, false);
						}
						entryKind = k;
						entryValue = (int)attModSum[k];
						entryWeight = (int)attModWeight[k];
						addAtt = true;
						if (k == 22 & entryWeight == 0)
						{
							addAtt = false;
						}
						if (k == 10)
						{
							entryKind = 11;
						}
						if (k == 11)
						{
							entryKind = 10;
						}
						if (game.Data.RuleVar[419] < 1f && k == 10 | k == 11)
						{
							addAtt = false;
						}
						if (addAtt)
						{
							stats.Add(title + "#" + text, 1, entryKind, entryValue, side, entryWeight, 0, false, false);
						}
					}
				}
				for (k = 8; k <= 32; k++)
				{
					showHp = true;
					if (k >= 10 & k <= 15 | k >= 22 & k <= 28)
					{
						showHp = false;
					}
					if (showHp)
					{
						if (hpModWeight[k] > 0L)
						{
							hpModSum[k] = (int)Math.Round(hpModSum[k] / (double)hpModWeight[k]);
						}
						else
						{
							hpModSum[k] = 0L;
						}
						if (k == 8)
						{
							title = "Posture modifier on Hitpoints";
							text =
								"The Posture your Formation(s) are set to can significantly alter the performance. For good or for bad.";
						}
						if (k == 9)
						{
							title = "Profile modifier on Hitpoints";
							text = "Some Regime Feats give a direct Combat Bonus.";
						}
						if (k == 16)
						{
							title = "Multi-Unit cooperation modifier on Hitpoints";
							text = "When multiple subunits of the same unit are close to eachother this modifier is applied.";
						}
						if (k == 17)
						{
							title = "AI Bonus modifier on Hitpoints";
							text = "The AI can get a Bonus to provide more challenge to the player.";
						}
						if (k == 18)
						{
							title = "Hidden modifier on Hitpoints";
							text = "If a target is not visible to the enemy a big penalty is applied. Get Recon up to reduce this.";
						}
						if (k == 19)
						{
							title = "Highground modifier on Hitpoints";
							text = "Attacking up hill gives penalties, attacking downhill gives bonuses.";
						}
						if (k == 20)
						{
							title = "Close combat modifier on Hitpoints";
							text = "Some trooptypes are vulnerable to assault.";
						}
						if (k == 21)
						{
							title = "Regular Overstack modifier on Hitpoints";
							text =
								"This modifier is applied if you are attacking with more Stack Points than can tactically be optimally deployed.";
						}
						if (k == 22)
						{
							title = "Artillery Overstack modifier on Hitpoints";
							text =
								"If to many rounds are fired a saturation effect can appear. Check the Artillery Stack Points for this.";
						}
						if (k == 29)
						{
							title = "Leader Skill modifiers on Hitpoints";
							text = "Your OHQ and SHQ Leaders can excert a positive influence on the performance of your Troops.";
						}
						if (k == 30)
						{
							title = "Unit Feat modifiers on Hitpoints";
							text = "Unit Feats can help your Troops in combat while embedding with them.";
						}
						if (k == 31)
						{
							title = "Weapon Matrix modifier on Hitpoints";
							text = "Some weapons are specially powerful or weak versus certain types of armour";
						}
						if (k == 32)
						{
							title = "Callibre Matrix modifier on Hitpoints";
							text = "Some armours require weapons to have a certain callibre to penetrate them well.";
						}
						for (i = 0; i <= hpModList[k, side].Counter; i++)
						{
							itemNr = hpModList[k, side].Id[i];
							itemMod = hpModList[k, side].Weight[i];
							itemCount = hpModList[k, side].Data1[i];
							if (itemCount > 0)
							{
								itemMod = (int)Math.Round(itemMod / (double)itemCount);
							}
							else
							{
								itemMod = 0;
							}
							text = text + "\r\n";
							modText = "-";
							if (itemMod > 0)
							{
								modText = "+" + itemMod.ToString() + "%";
							}
							if (itemMod < 0)
							{
								modText = itemMod.ToString() + "%";
							}
							if (itemMod == 0)
							{
								text = text + "For " + game.Data.SFTypeObj[itemNr].Name + " there is NO modifier.";
							}
							else
							{
								text = text + "For " + game.Data.SFTypeObj[itemNr].Name + " its " + modText + ".";
							}
							details.Add(title, itemCount, -1, itemMod, side, 0, itemNr, false, false);
						}
						entryKind = k;
						entryValue = (int)hpModSum[k];
						entryWeight = (int)hpModWeight[k];
						addHp = true;
						if (k == 19 & entryWeight == 0)
						{
							addHp = false;
						}
						if (k == 20 & entryWeight == 0)
						{
							addHp = false;
						}
						if (addHp)
						{
							stats.Add(title + "#" + text, 1, entryKind, entryValue, side, entryWeight, 0, false, false);
						}
					}
				}
				side++;
			} while (side <= 1);

			cumulative = new float[2];
			cumulative[0] = 100f;
			cumulative[1] = 100f;
			for (i = 0; i <= stats.Counter; i++)
			{
				stats.Weight[i] = stats.Data1[i];
				found = false;
				weightedSum = 0;
				weightTotal = 0;
				for (k = 0; k <= details.Counter; k++)
				{
					if (stats.Data3[i] == details.Data3[k] && Strings.InStr(stats.Id[i], details.Id[k] + "#", CompareMethod.Binary) > 0)
					{
						found = true;
						weightTotal += details.Weight[k];
						weightedSum += details.Weight[k] * details.Data2[k];
					}
				}
				if (!(stats.Data2[i] == 0) & stats.Data4[i] > 0)
				{
					if (found)
					{
						avgMod = (int)Math.Round(weightedSum / (double)weightTotal);
						cumulative[stats.Data3[i]] = (float)(cumulative[stats.Data3[i]] * ((100 + avgMod) / 100.0));
					}
					else
					{
						cumulative[stats.Data3[i]] = (float)(cumulative[stats.Data3[i]] * ((100 + stats.Data2[i]) / 100.0));
					}
				}
			}
			stats.Sort();
			cumulative[0] = cumulative[0] - 100f;
			cumulative[1] = cumulative[1] - 100f;
			stats.Add("Cumulative modifier#All the estimated modifiers multiplied with eachother.", 1, 24, (int)Math.Round(cumulative[0]), 0, 1, 0, false, false);
			stats.Add("Cumulative modifier#All the estimated modifiers multiplied with eachother.", 1, 24, (int)Math.Round(cumulative[1]), 1, 1, 0, false, false);
			for (i = 0; i <= game.TempCombat.ICounter; i++)
			{
				if (game.TempCombat.IList[i].IKilled > 0)
				{
					if (game.TempCombat.IList[i].IAttacker == 1)
					{
						killedAttacker++;
					}
					else
					{
						killedDefender++;
					}
				}
				else if (game.TempCombat.IList[i].IRetreatMode == 1)
				{
					if (game.TempCombat.IList[i].IAttacker == 1)
					{
						retreatAttacker++;
					}
					else
					{
						retreatDefender++;
					}
				}
			}
			stats.Add("killedAtt", killedAttacker, -1, -1, -1, 0, 0, false, false);
			stats.Add("killedDef", killedDefender, -1, -1, -1, 0, 0, false, false);
			stats.Add("retreatAtt", retreatAttacker, -1, -1, -1, 0, 0, false, false);
			stats.Add("retreatDef", retreatDefender, -1, -1, -1, 0, 0, false, false);
			power = new int[2];
			power[0] = 0;
			power[1] = 0;
			for (i = 0; i <= game.TempCombat.ICounter; i++)
			{
				if (game.TempCombat.IList[i].totalAttackCount > 0 | game.TempCombat.IList[i].AttackCount > 0 | (game.TempCombat.CombatType == 1 &
				                                                                                                game.Data.SFTypeObj[game.TempCombat.IList[i].ISFType].Attacks > 0))
				{
					attackerSide = game.TempCombat.IList[i].IAttacker;
					sfType = game.TempCombat.IList[i].ISFType;
					attacks = game.Data.SFTypeObj[sfType].Attacks;
					bestAttack = 0;
					bestHp = 0;
					if (attackerSide == 1)
					{
						for (level = 0; level <= 19; level++)
						{
							if (game.Data.TempString[400 + level].Length > 1)
							{
								if (game.Data.SFTypeObj[sfType].AttackPower[level] > bestAttack)
								{
									bestAttack = game.Data.SFTypeObj[sfType].AttackPower[level];
								}
								if (game.Data.SFTypeObj[sfType].HitPoints[level] > bestHp)
								{
									bestHp = game.Data.SFTypeObj[sfType].HitPoints[level];
								}
							}
						}
					}
					else
					{
						for (level = 0; level <= 19; level++)
						{
							if (game.Data.TempString[400 + level].Length > 1)
							{
								if (game.Data.SFTypeObj[sfType].AttackPowerDef[level] > bestAttack)
								{
									bestAttack = game.Data.SFTypeObj[sfType].AttackPowerDef[level];
								}
								if (game.Data.SFTypeObj[sfType].HitPointsDef[level] > bestHp)
								{
									bestHp = game.Data.SFTypeObj[sfType].HitPointsDef[level];
								}
							}
						}
					}
					if (bestAttack < 1)
					{
						bestAttack = 1;
					}
					if (bestHp < 1)
					{
						bestHp = 1;
					}
					unitPower = (int)Math.Round(Math.Min(50000, attacks * Math.Min(5000, bestAttack)) * Math.Min(5000, bestHp) / 100.0);
					power[attackerSide] = power[attackerSide] + unitPower;
				}
			}
			stats.Add("Defensive Power#A rough estimate of the defensive value of the forces. Both Attack + HP are taken into account.", 1, 27, power[0], 0, 1, 0, false, false);
			stats.Add("Offensive Power#A rough estimate of the offensive value of the forces. Both Attack + HP are taken into account.", 1, 25, power[1], 1, 1, 0, false, false);
			power[0] = (int)Math.Round((float)(power[0] * ((100f + cumulative[0]) / 100f)));
			power[1] = (int)Math.Round((float)(power[1] * ((100f + cumulative[1]) / 100f)));
			stats.Add("Modified Defensive Power#A rough estimate of the defensive value of the forces modified with all the estimated modifiers.", 1, 28, power[0], 0, 1, 0, false, false);
			stats.Add("Modified Offensive Power#A rough estimate of the offensive value of the forces modified with all the estimated modifiers.", 1, 26, power[1], 1, 1, 0, false, false);
			for (i = 0; i <= game.TempCombat.UCounter; i++)
			{
				artCount = 0;
				ammoSum = 0;
				for (k = 0; k <= game.TempCombat.ICounter; k++)
				{
					if (game.TempCombat.IList[k].IUlistNr == i && game.Data.SFTypeObj[game.TempCombat.IList[k].ISFType].ArtRange > 0)
					{
						artCount++;
						ammoSum = (int)Math.Round((float)(ammoSum + game.TempCombat.IList[k].ILisAmmoMod * 100f));
					}
				}
				if (artCount > 0)
				{
					avgAmmo = (int)Math.Round(ammoSum / (double)artCount);
					stats.Add("Ammo Modifier", avgAmmo, -1, game.TempCombat.UList[i].UNr, 0, 0, 0, false, false);
				}
			}
			game.TempCombat = null;
			game.EditObj.TempUnitList = new UnitList();
			for (i = 0; i <= savedUnits.counter; i++)
			{
				game.EditObj.TempUnitList.add(savedUnits.unr[i], savedUnits.data[i], savedUnits.data2[i], savedUnits.data3[i]);
			}

			return stats;
		}
	}
}
