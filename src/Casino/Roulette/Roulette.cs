/*
 * Simulates a roulette table with a 38-pocket wheel that includes 0 and 00. RouletteWheel builds
 * one result object per pocket with its color and category flags and, on each Spin, picks one at
 * random with a random generator shared by all wheels, counting the spins. A Bet ties a chip
 * amount to a Player, and a Player keeps chip totals and can list its own bets from a betting
 * layout. Dealer settles a round: IndicateWinningBets marks the layout's bet options that match a
 * result, and ProcessBets then pays or takes chips for every bet and clears the bets. Dealer also
 * pushes the wheel's spin count into each option's statistics and can reset them.
 */
using System;
using System.Collections;
using System.Data;

namespace Casino.Roulette
{
	/// <summary>
	/// Controls the behavior of the spin of the roulette wheel.
	/// </summary>
	public class RouletteWheel
	{
		#region MemberVariables

		/// <summary>
		/// Number of spins counted since construction or the last reset; the constructor sets it
		/// back to 0 after its own spin, and Dealer.ResetAllStats zeroes it through TotalSpins.
		/// </summary>
		int m_totalSpins;

		/// <summary>
		/// Result chosen by the most recent Spin; the constructor assigns it, so a new wheel
		/// already has a current result before any spin is counted.
		/// </summary>
		RouletteResult m_CurrentRouletteResult;

		/// <summary>
		/// One field per pocket. Result00 is built with index 37, so indexes 0 to 37 match both the
		/// value drawn in Spin and the straight-up positions that Dealer reads from BetOptions.
		/// </summary>
		RouletteResult Result00;
		RouletteResult Result0;
		RouletteResult Result1;
		RouletteResult Result2;
		RouletteResult Result3;
		RouletteResult Result4;
		RouletteResult Result5;
		RouletteResult Result6;
		RouletteResult Result7;
		RouletteResult Result8;
		RouletteResult Result9;
		RouletteResult Result10;
		RouletteResult Result11;
		RouletteResult Result12;
		RouletteResult Result13;
		RouletteResult Result14;
		RouletteResult Result15;
		RouletteResult Result16;
		RouletteResult Result17;
		RouletteResult Result18;
		RouletteResult Result19;
		RouletteResult Result20;
		RouletteResult Result21;
		RouletteResult Result22;
		RouletteResult Result23;
		RouletteResult Result24;
		RouletteResult Result25;
		RouletteResult Result26;
		RouletteResult Result27;
		RouletteResult Result28;
		RouletteResult Result29;
		RouletteResult Result30;
		RouletteResult Result31;
		RouletteResult Result32;
		RouletteResult Result33;
		RouletteResult Result34;
		RouletteResult Result35;
		RouletteResult Result36;

		/// <summary>
		/// Static, so every RouletteWheel in the process draws from this one generator; Spin
		/// creates it on first use.
		/// </summary>
		static System.Random objRandom; 


		#endregion // MemberVariables

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="RouletteWheel"/> class.
		/// </summary>
		public RouletteWheel()
		{

			#region InitializingResults

			// 00 

			Result00 = new RouletteResult(37,"00","Green");
				
			// 0 and 00 are green with every category flag false, so when either comes up
			// Dealer.IndicateWinningBets marks only its straight-up option and none of the outside
			// options.
			Result00.IsRed = false;
			Result00.IsBlack = false;
			Result00.IsGreen = true;
				
			Result00.IsEven = false;
			Result00.IsOdd = false;
			Result00.Is1to18 = false;
			Result00.Is19to36 = false;
			Result00.Is1st12 = false;
			Result00.Is2nd12 = false;
			Result00.Is3rd12 = false;
			Result00.IsColumn1 = false;
			Result00.IsColumn2 = false;
			Result00.IsColumn3 = false;

			// 0

			Result0             = new RouletteResult(0,"0","Green");
				
			// Uses index 0, so a draw of 0 in Spin and BetOptions entry 0 both refer to this
			// pocket.
			Result0.IsRed = false;
			Result0.IsBlack = false;
			Result0.IsGreen = true;
				
			Result0.IsEven = false;
			Result0.IsOdd = false;
			Result0.Is1to18 = false;
			Result0.Is19to36 = false;
			Result0.Is1st12 = false;
			Result0.Is2nd12 = false;
			Result0.Is3rd12 = false;
			Result0.IsColumn1 = false;
			Result0.IsColumn2 = false;
			Result0.IsColumn3 = false;

			// 1

			Result1             = new RouletteResult(1,"1","Red");
				
			// Red pockets are 1, 3, 5, 7, 9, 12, 14, 16, 18, 19, 21, 23, 25, 27, 30, 32, 34 and
			// 36; the rest of 1 to 36 are black. Every pocket has exactly one of IsRed, IsBlack
			// and IsGreen set.
			Result1.IsRed = true;
			Result1.IsBlack = false;
			Result1.IsGreen = false;
				
			// Category flags for 1 to 36 follow fixed rules: dozens are 1-12, 13-24 and 25-36;
			// halves are 1-18 and 19-36; column 1 holds n where n mod 3 is 1, column 2 where it is
			// 2, column 3 where it is 0. So 1 is odd, low, first dozen, column 1.
			Result1.IsEven = false;
			Result1.IsOdd = true;
			Result1.Is1to18 = true;
			Result1.Is19to36 = false;
			Result1.Is1st12 = true;
			Result1.Is2nd12 = false;
			Result1.Is3rd12 = false;
			// Column 1 runs 1, 4, 7, and so on up to 34.
			Result1.IsColumn1 = true;
			Result1.IsColumn2 = false;
			Result1.IsColumn3 = false;

			// 2

			Result2 = new RouletteResult(2,"2","Black");
				
			Result2.IsRed = false;
			Result2.IsBlack = true;
			Result2.IsGreen = false;
				
			Result2.IsEven = true;
			Result2.IsOdd = false;
			Result2.Is1to18 = true;
			Result2.Is19to36 = false;
			Result2.Is1st12 = true;
			Result2.Is2nd12 = false;
			Result2.Is3rd12 = false;
			Result2.IsColumn1 = false;
			// 2 mod 3 is 2, so column 2.
			Result2.IsColumn2 = true;
			Result2.IsColumn3 = false;

			// 3

			Result3 = new RouletteResult(3,"3","Red");
				
			Result3.IsRed = true;
			Result3.IsBlack = false;
			Result3.IsGreen = false;
				
			Result3.IsEven = false;
			Result3.IsOdd = true;
			Result3.Is1to18 = true;
			Result3.Is19to36 = false;
			Result3.Is1st12 = true;
			Result3.Is2nd12 = false;
			Result3.Is3rd12 = false;
			Result3.IsColumn1 = false;
			Result3.IsColumn2 = false;
			// 3 mod 3 is 0, so column 3.
			Result3.IsColumn3 = true;

			// 4

			Result4 = new RouletteResult(4,"4","Black");
				
			Result4.IsRed = false;
			Result4.IsBlack = true;
			Result4.IsGreen = false;
				
			Result4.IsEven = true;
			Result4.IsOdd = false;
			Result4.Is1to18 = true;
			Result4.Is19to36 = false;
			Result4.Is1st12 = true;
			Result4.Is2nd12 = false;
			Result4.Is3rd12 = false;
			Result4.IsColumn1 = true;
			Result4.IsColumn2 = false;
			Result4.IsColumn3 = false;

			// 5

			Result5 = new RouletteResult(5,"5","Red");
				
			Result5.IsRed = true;
			Result5.IsBlack = false;
			Result5.IsGreen = false;
				
			Result5.IsEven = false;
			Result5.IsOdd = true;
			Result5.Is1to18 = true;
			Result5.Is19to36 = false;
			Result5.Is1st12 = true;
			Result5.Is2nd12 = false;
			Result5.Is3rd12 = false;
			Result5.IsColumn1 = false;
			Result5.IsColumn2 = true;
			Result5.IsColumn3 = false;

			// 6

			Result6 = new RouletteResult(6,"6","Black");
				
			Result6.IsRed = false;
			Result6.IsBlack = true;
			Result6.IsGreen = false;
				
			Result6.IsEven = true;
			Result6.IsOdd = false;
			Result6.Is1to18 = true;
			Result6.Is19to36 = false;
			Result6.Is1st12 = true;
			Result6.Is2nd12 = false;
			Result6.Is3rd12 = false;
			Result6.IsColumn1 = false;
			Result6.IsColumn2 = false;
			Result6.IsColumn3 = true;

			// 7

			Result7 = new RouletteResult(7,"7","Red");
				
			Result7.IsRed = true;
			Result7.IsBlack = false;
			Result7.IsGreen = false;
				
			Result7.IsEven = false;
			Result7.IsOdd = true;
			Result7.Is1to18 = true;
			Result7.Is19to36 = false;
			Result7.Is1st12 = true;
			Result7.Is2nd12 = false;
			Result7.Is3rd12 = false;
			Result7.IsColumn1 = true;
			Result7.IsColumn2 = false;
			Result7.IsColumn3 = false;

			// 8

			Result8 = new RouletteResult(8,"8","Black");
				
			Result8.IsRed = false;
			Result8.IsBlack = true;
			Result8.IsGreen = false;
				
			Result8.IsEven = true;
			Result8.IsOdd = false;
			Result8.Is1to18 = true;
			Result8.Is19to36 = false;
			Result8.Is1st12 = true;
			Result8.Is2nd12 = false;
			Result8.Is3rd12 = false;
			Result8.IsColumn1 = false;
			Result8.IsColumn2 = true;
			Result8.IsColumn3 = false;

			// 9

			Result9 = new RouletteResult(9,"9","Red");
				
			Result9.IsRed = true;
			Result9.IsBlack = false;
			Result9.IsGreen = false;
				
			Result9.IsEven = false;
			Result9.IsOdd = true;
			Result9.Is1to18 = true;
			Result9.Is19to36 = false;
			Result9.Is1st12 = true;
			Result9.Is2nd12 = false;
			Result9.Is3rd12 = false;
			Result9.IsColumn1 = false;
			Result9.IsColumn2 = false;
			Result9.IsColumn3 = true;

			// 10

			Result10 = new RouletteResult(10,"10","Black");
				
			Result10.IsRed = false;
			Result10.IsBlack = true;
			Result10.IsGreen = false;
				
			Result10.IsEven = true;
			Result10.IsOdd = false;
			Result10.Is1to18 = true;
			Result10.Is19to36 = false;
			Result10.Is1st12 = true;
			Result10.Is2nd12 = false;
			Result10.Is3rd12 = false;
			Result10.IsColumn1 = true;
			Result10.IsColumn2 = false;
			Result10.IsColumn3 = false;

			// 11

			Result11 = new RouletteResult(11,"11","Black");
				
			// From 11 to 18 and from 29 to 36 the color pattern flips, with odd numbers black and
			// even ones red. That is why 10 and 11 are both black, 28 and 29 are both black, and
			// 18 and 19 are both red.
			Result11.IsRed = false;
			Result11.IsBlack = true;
			Result11.IsGreen = false;
				
			Result11.IsEven = false;
			Result11.IsOdd = true;
			Result11.Is1to18 = true;
			Result11.Is19to36 = false;
			Result11.Is1st12 = true;
			Result11.Is2nd12 = false;
			Result11.Is3rd12 = false;
			Result11.IsColumn1 = false;
			Result11.IsColumn2 = true;
			Result11.IsColumn3 = false;

			// 12

			Result12 = new RouletteResult(12,"12","Red");
				
			Result12.IsRed = true;
			Result12.IsBlack = false;
			Result12.IsGreen = false;
				
			Result12.IsEven = true;
			Result12.IsOdd = false;
			Result12.Is1to18 = true;
			Result12.Is19to36 = false;
			Result12.Is1st12 = true;
			Result12.Is2nd12 = false;
			Result12.Is3rd12 = false;
			Result12.IsColumn1 = false;
			Result12.IsColumn2 = false;
			Result12.IsColumn3 = true;

			// 13

			Result13 = new RouletteResult(13,"13","Black");
				
			Result13.IsRed = false;
			Result13.IsBlack = true;
			Result13.IsGreen = false;
				
			Result13.IsEven = false;
			Result13.IsOdd = true;
			Result13.Is1to18 = true;
			Result13.Is19to36 = false;
			// 13 opens the second dozen but is still in the 1-18 half.
			Result13.Is1st12 = false;
			Result13.Is2nd12 = true;
			Result13.Is3rd12 = false;
			Result13.IsColumn1 = true;
			Result13.IsColumn2 = false;
			Result13.IsColumn3 = false;

			// 14

			Result14 = new RouletteResult(14,"14","Red");
				
			Result14.IsRed = true;
			Result14.IsBlack = false;
			Result14.IsGreen = false;
				
			Result14.IsEven = true;
			Result14.IsOdd = false;
			Result14.Is1to18 = true;
			Result14.Is19to36 = false;
			Result14.Is1st12 = false;
			Result14.Is2nd12 = true;
			Result14.Is3rd12 = false;
			Result14.IsColumn1 = false;
			Result14.IsColumn2 = true;
			Result14.IsColumn3 = false;

			// 15

			Result15 = new RouletteResult(15,"15","Black");
				
			Result15.IsRed = false;
			Result15.IsBlack = true;
			Result15.IsGreen = false;
				
			Result15.IsEven = false;
			Result15.IsOdd = true;
			Result15.Is1to18 = true;
			Result15.Is19to36 = false;
			Result15.Is1st12 = false;
			Result15.Is2nd12 = true;
			Result15.Is3rd12 = false;
			Result15.IsColumn1 = false;
			Result15.IsColumn2 = false;
			Result15.IsColumn3 = true;

			// 16

			Result16 = new RouletteResult(16,"16","Red");
				
			Result16.IsRed = true;
			Result16.IsBlack = false;
			Result16.IsGreen = false;
				
			Result16.IsEven = true;
			Result16.IsOdd = false;
			Result16.Is1to18 = true;
			Result16.Is19to36 = false;
			Result16.Is1st12 = false;
			Result16.Is2nd12 = true;
			Result16.Is3rd12 = false;
			Result16.IsColumn1 = true;
			Result16.IsColumn2 = false;
			Result16.IsColumn3 = false;

			// 17

			Result17 = new RouletteResult(17,"17","Black");
				
			Result17.IsRed = false;
			Result17.IsBlack = true;
			Result17.IsGreen = false;
				
			Result17.IsEven = false;
			Result17.IsOdd = true;
			Result17.Is1to18 = true;
			Result17.Is19to36 = false;
			Result17.Is1st12 = false;
			Result17.Is2nd12 = true;
			Result17.Is3rd12 = false;
			Result17.IsColumn1 = false;
			Result17.IsColumn2 = true;
			Result17.IsColumn3 = false;

			// 18

			Result18 = new RouletteResult(18,"18","Red");
				
			Result18.IsRed = true;
			Result18.IsBlack = false;
			Result18.IsGreen = false;
				
			Result18.IsEven = true;
			Result18.IsOdd = false;
			Result18.Is1to18 = true;
			Result18.Is19to36 = false;
			Result18.Is1st12 = false;
			Result18.Is2nd12 = true;
			Result18.Is3rd12 = false;
			Result18.IsColumn1 = false;
			Result18.IsColumn2 = false;
			Result18.IsColumn3 = true;

			// 19

			Result19 = new RouletteResult(19,"19","Red");
				
			Result19.IsRed = true;
			Result19.IsBlack = false;
			Result19.IsGreen = false;
				
			Result19.IsEven = false;
			Result19.IsOdd = true;
			// 19 opens the high half. Odd numbers are red again up to 27, and 19 stays in the
			// second dozen.
			Result19.Is1to18 = false;
			Result19.Is19to36 = true;
			Result19.Is1st12 = false;
			Result19.Is2nd12 = true;
			Result19.Is3rd12 = false;
			Result19.IsColumn1 = true;
			Result19.IsColumn2 = false;
			Result19.IsColumn3 = false;

			// 20

			Result20 = new RouletteResult(20,"20","Black");
				
			Result20.IsRed = false;
			Result20.IsBlack = true;
			Result20.IsGreen = false;
				
			Result20.IsEven = true;
			Result20.IsOdd = false;
			Result20.Is1to18 = false;
			Result20.Is19to36 = true;
			Result20.Is1st12 = false;
			Result20.Is2nd12 = true;
			Result20.Is3rd12 = false;
			Result20.IsColumn1 = false;
			Result20.IsColumn2 = true;
			Result20.IsColumn3 = false;

			// 21

			Result21 = new RouletteResult(21,"21","Red");
				
			Result21.IsRed = true;
			Result21.IsBlack = false;
			Result21.IsGreen = false;
				
			Result21.IsEven = false;
			Result21.IsOdd = true;
			Result21.Is1to18 = false;
			Result21.Is19to36 = true;
			Result21.Is1st12 = false;
			Result21.Is2nd12 = true;
			Result21.Is3rd12 = false;
			Result21.IsColumn1 = false;
			Result21.IsColumn2 = false;
			Result21.IsColumn3 = true;

			// 22

			Result22 = new RouletteResult(22,"22","Black");
				
			Result22.IsRed = false;
			Result22.IsBlack = true;
			Result22.IsGreen = false;
				
			Result22.IsEven = true;
			Result22.IsOdd = false;
			Result22.Is1to18 = false;
			Result22.Is19to36 = true;
			Result22.Is1st12 = false;
			Result22.Is2nd12 = true;
			Result22.Is3rd12 = false;
			Result22.IsColumn1 = true;
			Result22.IsColumn2 = false;
			Result22.IsColumn3 = false;

			// 23

			Result23 = new RouletteResult(23,"23","Red");
				
			Result23.IsRed = true;
			Result23.IsBlack = false;
			Result23.IsGreen = false;
				
			Result23.IsEven = false;
			Result23.IsOdd = true;
			Result23.Is1to18 = false;
			Result23.Is19to36 = true;
			Result23.Is1st12 = false;
			Result23.Is2nd12 = true;
			Result23.Is3rd12 = false;
			Result23.IsColumn1 = false;
			Result23.IsColumn2 = true;
			Result23.IsColumn3 = false;

			// 24

			Result24 = new RouletteResult(24,"24","Black");
				
			Result24.IsRed = false;
			Result24.IsBlack = true;
			Result24.IsGreen = false;
				
			Result24.IsEven = true;
			Result24.IsOdd = false;
			Result24.Is1to18 = false;
			Result24.Is19to36 = true;
			Result24.Is1st12 = false;
			Result24.Is2nd12 = true;
			Result24.Is3rd12 = false;
			Result24.IsColumn1 = false;
			Result24.IsColumn2 = false;
			Result24.IsColumn3 = true;

			// 25

			Result25 = new RouletteResult(25,"25","Red");
				
			Result25.IsRed = true;
			Result25.IsBlack = false;
			Result25.IsGreen = false;
				
			Result25.IsEven = false;
			Result25.IsOdd = true;
			Result25.Is1to18 = false;
			Result25.Is19to36 = true;
			Result25.Is1st12 = false;
			// 25 opens the third dozen: Is2nd12 false, Is3rd12 true.
			Result25.Is2nd12 = false;
			Result25.Is3rd12 = true;
			Result25.IsColumn1 = true;
			Result25.IsColumn2 = false;
			Result25.IsColumn3 = false;

			// 26

			Result26 = new RouletteResult(26,"26","Black");
				
			Result26.IsRed = false;
			Result26.IsBlack = true;
			Result26.IsGreen = false;
				
			Result26.IsEven = true;
			Result26.IsOdd = false;
			Result26.Is1to18 = false;
			Result26.Is19to36 = true;
			Result26.Is1st12 = false;
			Result26.Is2nd12 = false;
			Result26.Is3rd12 = true;
			Result26.IsColumn1 = false;
			Result26.IsColumn2 = true;
			Result26.IsColumn3 = false;

			// 27

			Result27 = new RouletteResult(27,"27","Red");
				
			Result27.IsRed = true;
			Result27.IsBlack = false;
			Result27.IsGreen = false;
				
			Result27.IsEven = false;
			Result27.IsOdd = true;
			Result27.Is1to18 = false;
			Result27.Is19to36 = true;
			Result27.Is1st12 = false;
			Result27.Is2nd12 = false;
			Result27.Is3rd12 = true;
			Result27.IsColumn1 = false;
			Result27.IsColumn2 = false;
			Result27.IsColumn3 = true;

			// 28

			Result28 = new RouletteResult(28,"28","Black");
				
			Result28.IsRed = false;
			Result28.IsBlack = true;
			Result28.IsGreen = false;
				
			Result28.IsEven = true;
			Result28.IsOdd = false;
			Result28.Is1to18 = false;
			Result28.Is19to36 = true;
			Result28.Is1st12 = false;
			Result28.Is2nd12 = false;
			Result28.Is3rd12 = true;
			Result28.IsColumn1 = true;
			Result28.IsColumn2 = false;
			Result28.IsColumn3 = false;

			// 29

			Result29 = new RouletteResult(29,"29","Black");
				
			Result29.IsRed = false;
			Result29.IsBlack = true;
			Result29.IsGreen = false;
				
			// 29 is odd and black by the flipped pattern, and 29 mod 3 is 2, so it sits in column
			// 2.
			Result29.IsEven = false;
			Result29.IsOdd = true;
			Result29.Is1to18 = false;
			Result29.Is19to36 = true;
			Result29.Is1st12 = false;
			Result29.Is2nd12 = false;
			Result29.Is3rd12 = true;
			Result29.IsColumn1 = false;
			Result29.IsColumn2 = true;
			Result29.IsColumn3 = false;

			// 30

			Result30 = new RouletteResult(30,"30","Red");
				
			Result30.IsRed = true;
			Result30.IsBlack = false;
			Result30.IsGreen = false;
				
			Result30.IsEven = true;
			Result30.IsOdd = false;
			Result30.Is1to18 = false;
			Result30.Is19to36 = true;
			Result30.Is1st12 = false;
			Result30.Is2nd12 = false;
			Result30.Is3rd12 = true;
			Result30.IsColumn1 = false;
			Result30.IsColumn2 = false;
			Result30.IsColumn3 = true;

			// 31

			Result31 = new RouletteResult(31,"31","Black");
				
			Result31.IsRed = false;
			Result31.IsBlack = true;
			Result31.IsGreen = false;
				
			Result31.IsEven = false;
			Result31.IsOdd = true;
			Result31.Is1to18 = false;
			Result31.Is19to36 = true;
			Result31.Is1st12 = false;
			Result31.Is2nd12 = false;
			Result31.Is3rd12 = true;
			Result31.IsColumn1 = true;
			Result31.IsColumn2 = false;
			Result31.IsColumn3 = false;

			// 32

			Result32 = new RouletteResult(32,"32","Red");
				
			Result32.IsRed = true;
			Result32.IsBlack = false;
			Result32.IsGreen = false;
				
			Result32.IsEven = true;
			Result32.IsOdd = false;
			Result32.Is1to18 = false;
			Result32.Is19to36 = true;
			Result32.Is1st12 = false;
			Result32.Is2nd12 = false;
			Result32.Is3rd12 = true;
			Result32.IsColumn1 = false;
			Result32.IsColumn2 = true;
			Result32.IsColumn3 = false;

			// 33

			Result33 = new RouletteResult(33,"33","Black");
				
			Result33.IsRed = false;
			Result33.IsBlack = true;
			Result33.IsGreen = false;
				
			Result33.IsEven = false;
			Result33.IsOdd = true;
			Result33.Is1to18 = false;
			Result33.Is19to36 = true;
			Result33.Is1st12 = false;
			Result33.Is2nd12 = false;
			Result33.Is3rd12 = true;
			Result33.IsColumn1 = false;
			Result33.IsColumn2 = false;
			Result33.IsColumn3 = true;

			// 34

			Result34 = new RouletteResult(34,"34","Red");
				
			Result34.IsRed = true;
			Result34.IsBlack = false;
			Result34.IsGreen = false;
				
			Result34.IsEven = true;
			Result34.IsOdd = false;
			Result34.Is1to18 = false;
			Result34.Is19to36 = true;
			Result34.Is1st12 = false;
			Result34.Is2nd12 = false;
			Result34.Is3rd12 = true;
			Result34.IsColumn1 = true;
			Result34.IsColumn2 = false;
			Result34.IsColumn3 = false;

			// 35

			Result35 = new RouletteResult(35,"35","Black");
				
			Result35.IsRed = false;
			Result35.IsBlack = true;
			Result35.IsGreen = false;
				
			Result35.IsEven = false;
			Result35.IsOdd = true;
			Result35.Is1to18 = false;
			Result35.Is19to36 = true;
			Result35.Is1st12 = false;
			Result35.Is2nd12 = false;
			Result35.Is3rd12 = true;
			Result35.IsColumn1 = false;
			Result35.IsColumn2 = true;
			Result35.IsColumn3 = false;

			// 36

			Result36 = new RouletteResult(36,"36","Red");
				
			// 36 is the last numbered pocket: red, even, high half, third dozen and column 3.
			Result36.IsRed = true;
			Result36.IsBlack = false;
			Result36.IsGreen = false;
				
			Result36.IsEven = true;
			Result36.IsOdd = false;
			Result36.Is1to18 = false;
			Result36.Is19to36 = true;
			Result36.Is1st12 = false;
			Result36.Is2nd12 = false;
			Result36.Is3rd12 = true;
			Result36.IsColumn1 = false;
			Result36.IsColumn2 = false;
			Result36.IsColumn3 = true;

			#endregion // End_InitializingResults

			// handle to the current result of a spin:
			m_CurrentRouletteResult = Spin(); 
			// The Spin call just before this has already raised the count to 1. Zeroing it here
			// leaves a new wheel with a random current result and no counted spins. The Spin call
			// comes after every Result field is assigned, so the pocket it picks is fully set up.
			TotalSpins = 0;
		}

		#endregion // Constructor

		#region Properties

		/// <summary>
		/// Gets or sets the current result.
		/// </summary>
		/// <value>The current result.</value>
		public RouletteResult CurrentResult
		{
			get{ return m_CurrentRouletteResult;}
			// Spin writes through this setter, and a value set from outside stays current until
			// the next Spin.
			set{ m_CurrentRouletteResult = value;}
		}


		/// <summary>
		/// Gets or sets the total spins.
		/// </summary>
		/// <value>The total spins.</value>
		public int TotalSpins
		{
			get{ return m_totalSpins;}
			// Public so Dealer.ResetAllStats can put the count back to 0. The value is passed
			// unchanged to every BetOption.UpdateStatistics call.
			set{ m_totalSpins = value;}
		}

		#endregion // Properties

		#region PublicMethods

		/// <summary>
		/// Provides the random results of a roulette wheel spin.
		/// </summary>
		/// <returns></returns>
		public RouletteResult Spin()
		{
			// Created on the first Spin of any wheel, and that includes the Spin run by the first
			// constructor.
			if (objRandom == null)
			{
				objRandom = new System.Random();
			}
			int intRandom;
			// Next(38) returns 0 to 37 inclusive, so each of the 38 pockets has a 1 in 38 chance.
			intRandom = objRandom.Next(38); // 0 Min to 37 Max

			// A draw n from 0 to 36 maps to the pocket numbered n. A draw of 37 maps to 00, which
			// also carries index 37.
			switch(intRandom)
			{
				case 0:
					CurrentResult = Result0;
					break;
				case 1:
					CurrentResult = Result1;
					break;
				case 2:
					CurrentResult = Result2;
					break;
				case 3:
					CurrentResult = Result3;
					break;
				case 4:
					CurrentResult = Result4;
					break;
				case 5:
					CurrentResult = Result5;
					break;
				case 6:
					CurrentResult = Result6;
					break;
				case 7:
					CurrentResult = Result7;
					break;
				case 8:
					CurrentResult = Result8;
					break;
				case 9:
					CurrentResult = Result9;
					break;
				case 10:
					CurrentResult = Result10;
					break;
				case 11:
					CurrentResult = Result11;
					break;
				case 12:
					CurrentResult = Result12;
					break;

				case 13:
					CurrentResult = Result13;
					break;
				case 14:
					CurrentResult = Result14;
					break;
				case 15:
					CurrentResult = Result15;
					break;
				case 16:
					CurrentResult = Result16;
					break;
				case 17:
					CurrentResult = Result17;
					break;
				case 18:
					CurrentResult = Result18;
					break;
				case 19:
					CurrentResult = Result19;
					break;
				case 20:
					CurrentResult = Result20;
					break;
				case 21:
					CurrentResult = Result21;
					break;
				case 22:
					CurrentResult = Result22;
					break;
				case 23:
					CurrentResult = Result23;
					break;
				case 24:
					CurrentResult = Result24;
					break;
				case 25:
					CurrentResult = Result25;
					break;
				case 26:
					CurrentResult = Result26;
					break;
				case 27:
					CurrentResult = Result27;
					break;
				case 28:
					CurrentResult = Result28;
					break;
				case 29:
					CurrentResult = Result29;
					break;
				case 30:
					CurrentResult = Result30;
					break;
				case 31:
					CurrentResult = Result31;
					break;
				case 32:
					CurrentResult = Result32;
					break;
				case 33:
					CurrentResult = Result33;
					break;
				case 34:
					CurrentResult = Result34;
					break;
				case 35:
					CurrentResult = Result35;
					break;
				case 36:
					CurrentResult = Result36;
					break;
				case 37:
					CurrentResult = Result00;
					break;
				// Next(38) cannot return anything outside 0 to 37, so this branch is never
				// reached; it maps to 00 the same as 37.
				default:
					CurrentResult = Result00;
					break;
			}

			// Every call adds one, including the constructor's call, which the constructor then
			// zeroes.
			TotalSpins += 1;

			// Returns the result just stored, so the return value and CurrentResult agree after
			// the call.
			return CurrentResult;
		}

		#endregion // PublicMethods
	}

	/// <summary>
	/// Controls the bets that are made of the roulette table.
	/// </summary>
	public class Bet 
	{
		/// <summary>
		/// Reference to the owner. Player.ListCurrentBets compares it by reference, and
		/// Dealer.ProcessBets updates this player's chip counts through it.
		/// </summary>
		private Player      m_player;
		/// <summary>
		/// Stored as given. On a win, ProcessBets multiplies it by the option's PayoffCoefficient;
		/// on a loss, it subtracts it from the player's total.
		/// </summary>
		private int         m_chips;

		/// <summary>
		/// Initializes a new instance of the <see cref="Bet"/> class.
		/// </summary>
		/// <param name="player">The player.</param>
		/// <param name="chips">The chips.</param>

		public Bet(Player player,
			int chips )

			
		{
			m_player = player;
			m_chips = chips;
		}

		#region Properties
		/// <summary>
		/// Gets the player.
		/// </summary>
		/// <value>The player.</value>
		public Player Player
		{
			// Only a get is needed since this is assigned in the Contructor only.
			get{ return m_player;}
		}

		/// <summary>
		/// Gets or sets the chips.
		/// </summary>
		/// <value>The chips.</value>
		public int Chips
		{
			get{ return m_chips;}
			// Settable after construction, so a bet's stake can change until ProcessBets settles
			// it.
			set{ m_chips = value;}
		}
		#endregion // Properties

	}

	/// <summary>
	/// Represents the player in the roulette game.
	/// </summary>
	public class Player
	{
		/// <summary>
		/// Set only by the constructor; Name has no setter.
		/// </summary>
		private string m_name;
		/// <summary>
		/// Starts at 0. ProcessBets subtracts each settled bet's chips from it, whether the bet won
		/// or lost.
		/// </summary>
		private int m_ChipsBet;
		/// <summary>
		/// Starts equal to the starting chips. After each bet it settles, ProcessBets sets it equal
		/// to TotalChips.
		/// </summary>
		private int m_chipsAvailable; 
		/// <summary>
		/// Running chip total. Wins add stake times payoff coefficient, and losses subtract the
		/// stake.
		/// </summary>
		private int m_totalChips;
		/// <summary>
		/// Created empty by the constructor and reachable only through PreviousBets.
		/// </summary>
		private ArrayList m_PreviousBets;
		/// <summary>
		/// Row buffer that ListCurrentBets reassigns for each row it adds.
		/// </summary>
		private object[] oCurrentBet;
		/// <summary>
		/// Starts with no columns; ListCurrentBets replaces it with a two-column table.
		/// </summary>
		private DataTable m_CurrentBets = new DataTable();

		/// <summary>
		/// Initializes a new instance of the <see cref="Player"/> class.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <param name="startingChips">The starting chips.</param>

		public Player(string name, int startingChips)
		{
			m_name = name;
			// Total and available chips both start at startingChips, and ChipsBet starts at 0, so
			// a new player has nothing staked.
			m_totalChips = startingChips;
			m_chipsAvailable = startingChips;
			m_ChipsBet = 0;
			m_PreviousBets = new ArrayList();
		}

		#region Properties
		/// <summary>
		/// Gets the name.
		/// </summary>
		/// <value>The name.</value>
		public string Name
		{
			get{ return m_name;}
		}

		/// <summary>
		/// Gets or sets the total chips.
		/// </summary>
		/// <value>The total chips.</value>
		public int TotalChips
		{
			get{ return m_totalChips;}
			set{ m_totalChips = value;}
		}

		/// <summary>
		/// Gets or sets the chips available.
		/// </summary>
		/// <value>The chips available.</value>
		public int ChipsAvailable
		{
			get{ return m_chipsAvailable;}
			set{ m_chipsAvailable = value;}
		}


		/// <summary>
		/// Gets or sets the chips bet.
		/// </summary>
		/// <value>The chips bet.</value>
		public int ChipsBet
		{
			get{ return m_ChipsBet;}
			set{ m_ChipsBet = value;}
		}

		/// <summary>
		/// Gets or sets the current bets.
		/// </summary>
		/// <value>The current bets.</value>
		public DataTable CurrentBets
		{
			get{ return m_CurrentBets;}
			set{ m_CurrentBets = value;}
		}

		/// <summary>
		/// Gets or sets the previous bets.
		/// </summary>
		/// <value>The previous bets.</value>
		public ArrayList PreviousBets
		{
			get{ return m_PreviousBets;}
			set{ m_PreviousBets = value;}
		}

		#endregion // Properties


		#region PublicMethods
		/// <summary>
		/// Summarizes all of the current bets made by the player.
		/// </summary>
		/// <param name="bettingLayout">The betting layout.</param>
		public void ListCurrentBets(RouletteBettingLayout bettingLayout)
		{
			// this allows us to display all of the bets that have been placed by the player.
			CurrentBets = new DataTable("Current Bets");
			// DataColumnCollection.Add with only a name creates string columns, which is why the
			// chip count is added as text below.
			CurrentBets.Columns.Add("Bet Option");
			CurrentBets.Columns.Add("Chips");
			
			// Each call builds a new table, so rows from an earlier call are dropped. Rows appear
			// in layout order, grouped by bet option.
			foreach(BetOption thisBetOption in bettingLayout.BetOptions)
			{
				// Skips options with no bets, which include every option right after
				// Dealer.ClearAllBets.
				if(thisBetOption.Bets.Count > 0)
				{
					foreach(Bet thisBet in thisBetOption.Bets)
					{
						// Player does not overload ==, so this is a reference test: another Player
						// object with the same name does not match.
						if(thisBet.Player == this)
						{
							// A bet of 10 chips on an option yields the row (option name, "10").
							// Two bets by this player on the same option produce two rows.
							oCurrentBet = new object[] {thisBetOption.Name, thisBet.Chips.ToString()};
							CurrentBets.Rows.Add(oCurrentBet);
						}
					}
				}	
			}
		}
		#endregion // PublicMethods
	}


	/// <summary>
	/// Represents the dealer during the roulette game.
	/// </summary>
	public class Dealer
	{
		#region MemberVariables
		/// <summary>
		/// The wheel whose TotalSpins feeds the statistics updates and is zeroed by ResetAllStats.
		/// </summary>
		private RouletteWheel m_rouletteWheel;
		/// <summary>
		/// The layout whose BetOptions list this dealer marks, settles and clears. Whoever else
		/// holds the same layout, such as Player.ListCurrentBets, sees these changes.
		/// </summary>
		private RouletteBettingLayout m_rouletteBettingLayout;
		#endregion // MemberVariables

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="Dealer"/> class.
		/// </summary>
		/// <param name="rouletteWheel">The roulette wheel.</param>
		/// <param name="rouletteBettingLayout">The roulette betting layout.</param>
		public Dealer( RouletteWheel rouletteWheel, 
			RouletteBettingLayout rouletteBettingLayout)
		{
			// Both are stored as given and are never replaced afterwards.
			m_rouletteWheel = rouletteWheel;
			m_rouletteBettingLayout = rouletteBettingLayout;
		}

		#endregion // Constructor

		#region PublicMethods

		/// <summary>
		/// Identifies all of the winning bets.
		/// </summary>
		/// <param name="currentResult">The current result.</param>
		public void IndicateWinningBets(RouletteResult currentResult)
		{
			
			// always indicates the straight up number match for the chosen result
			m_rouletteBettingLayout.BetOptions[currentResult.Index].MatchesCurrentResult = true;

			// there should be a better way to do this, but due to the layout chosed this is more
			// straight forward, then using more advanced overloaded operators. This setup allows
			// all betoptions to be indicated, not just the subset that pays more than 1:1 odds, and 
			// hopefully this setup can be used to display all bet options some how.
			if(currentResult.IsRed)
			{
				// Outside options sit at fixed positions after the 38 straight-up ones: 38 for
				// IsRed, 39 IsBlack, 40 IsEven, 41 IsOdd, 42 Is1to18, 43 Is19to36, 44 to 46 the
				// dozens, 47 to 49 the columns. For result 14 the method marks options 14, 38, 40,
				// 42, 45 and 48. It only sets flags to true and clears none of them.
				m_rouletteBettingLayout.BetOptions[38].MatchesCurrentResult = true;
			}else if(currentResult.IsBlack)
			{
				// The result flags are set so that at most one of each group is true. The else-if
				// therefore never skips a true flag, and a green pocket matches neither branch.
				m_rouletteBettingLayout.BetOptions[39].MatchesCurrentResult = true;
			}
			
			if(currentResult.IsEven)
			{
				m_rouletteBettingLayout.BetOptions[40].MatchesCurrentResult = true;
			}else if(currentResult.IsOdd)	
			{
				// Reached only for an odd number. For 0 and 00 both IsEven and IsOdd are false, so
				// neither 40 nor 41 is marked.
				m_rouletteBettingLayout.BetOptions[41].MatchesCurrentResult = true;
			}
			
			if(currentResult.Is1to18)
			{
				m_rouletteBettingLayout.BetOptions[42].MatchesCurrentResult = true;
			}else if(currentResult.Is19to36)
			{
				// 19 to 36 marks 43; 1 to 18 marks 42 in the branch above.
				m_rouletteBettingLayout.BetOptions[43].MatchesCurrentResult = true;
			}
			
			if(currentResult.Is1st12)
			{
				// Exactly one dozen option among 44 to 46 is marked for each number from 1 to 36.
				m_rouletteBettingLayout.BetOptions[44].MatchesCurrentResult = true;
			}else if(currentResult.Is2nd12)
			{
				m_rouletteBettingLayout.BetOptions[45].MatchesCurrentResult = true;
			}else if(currentResult.Is3rd12)
			{
				m_rouletteBettingLayout.BetOptions[46].MatchesCurrentResult = true;
			}
			
			if(currentResult.IsColumn1)
			{
				// Column options 47 to 49 follow n mod 3 being 1, 2 or 0.
				m_rouletteBettingLayout.BetOptions[47].MatchesCurrentResult = true;
			}else if(currentResult.IsColumn2)	
			{
				m_rouletteBettingLayout.BetOptions[48].MatchesCurrentResult = true;
			}else if(currentResult.IsColumn3)	
			{
				m_rouletteBettingLayout.BetOptions[49].MatchesCurrentResult = true;
			}
			
		}


		/// <summary>
		/// Updates all of the bet option statistics.
		/// </summary>
		public void UpdateAllBetOptionStats()
		{
			//automatically updates all of the BetOption statistics

			foreach(BetOption thisBetOption in m_rouletteBettingLayout.BetOptions)
			{
				// Every option receives the same spin total, so the call counts the latest spin
				// only if Spin ran before it.
				thisBetOption.UpdateStatistics(m_rouletteWheel.TotalSpins);
			}
		}

		/// <summary>
		/// Resets all of the BetOption statistics.
		/// </summary>
		public void ResetAllStats()
		{
			// resets the stats for all of the BetOptions

			foreach(BetOption thisBetOption in m_rouletteBettingLayout.BetOptions)
			{
				// Afterwards both the option statistics and the wheel's TotalSpins are zero, so
				// the next update starts from a fresh count.
				thisBetOption.ResetStatistics();
			}

			// Resets the total spins of the roulette wheel
			m_rouletteWheel.TotalSpins = 0;
		}


		/// <summary>
		/// Processes the bets.
		/// </summary>
		public void ProcessBets()
		{
			// Settles every bet on every option, for all players at once.
			foreach(BetOption thisBetOption in m_rouletteBettingLayout.BetOptions)
			{
				foreach(Bet thisBet in thisBetOption.Bets)
				{
					// Subtracted before the outcome check, so it changes the same way for wins and
					// losses.
					thisBet.Player.ChipsBet = thisBet.Player.ChipsBet - thisBet.Chips;

					// The outcome depends on whatever MatchesCurrentResult flags the layout holds
					// right now, which IndicateWinningBets sets for the current result.
					if(thisBetOption.MatchesCurrentResult)
					{
						// increments the player total by the amount given back by the dealer
						thisBet.Player.TotalChips = (thisBet.Chips * thisBetOption.PayoffCoefficient) + thisBet.Player.TotalChips;
						// On a win the stake is not taken off; the total grows by stake times
						// coefficient. With 100 chips, a 5-chip bet and a coefficient of 35, the
						// total becomes 275. Available chips are then copied from the total.
						thisBet.Player.ChipsAvailable = thisBet.Player.TotalChips;
					}else
					{
						// decrements the player total by the chips lost on the bet
						thisBet.Player.TotalChips = thisBet.Player.TotalChips - thisBet.Chips;
						// On a loss, with 100 chips and a 5-chip bet, the total becomes 95, and
						// available chips are copied from it.
						thisBet.Player.ChipsAvailable = thisBet.Player.TotalChips;

					}
	
				}
			}

			// Removing the bets after settling means a second ProcessBets call finds no bets and
			// cannot settle the same ones twice.
			ClearAllBets();
		}

		/// <summary>
		/// Clears all of the bets.
		/// </summary>
		public void ClearAllBets()
		{
			// Resets the bets on all of hte BetOptions.
			foreach(BetOption thisBetOption in m_rouletteBettingLayout.BetOptions)
			{
				// Each option gets a new empty list, and the old list is dropped from the option.
				// The MatchesCurrentResult flags are left as they are.
				thisBetOption.Bets = new ArrayList();
			}

		}
		#endregion // PublicMethods
	}
}
