/*
 * Enumerates every candidate tuple of lottery numbers for a play type, in one of four orders
 * chosen by the current lottery's arrangement, and keeps the tuples for which a number function
 * evaluates to 1. Each ExecGroup_ variant runs on a BackgroundWorker. It builds per-position value
 * ranges (dataMap) and seeds a byte array with the first tuple. It then repeatedly writes that
 * array into the shared variables, evaluates the function, and calls the matching GoNextData_ step
 * to advance the array in place. Positions may be split into groups, runs of consecutive array
 * positions, and the combination variants order values within each group. Results reach the
 * callback once, with a flag telling whether the 100000-match cap was hit, and clearing isRunning
 * ends the loop with no callback.
 */
using System;
using System.Collections.Generic;
using 
app =IntelligentPlanning.CP.app
;using System.Linq;
using 
de =IntelligentPlanning.DataEngine
;
namespace IntelligentPlanning.CP.core
{
	public class GroupDataEngine2 : GroupDataEngineBase
	{
		public override void ExecGroup(de::NumberFunction function, de::DataVariable[] variables, 
		app::LotteryPlayType playType, 
		app::BasicDataObject<bool> isRunning, Action<List<List<byte>>, bool> callBack)
		{
			// An arrangement other than these four starts nothing and never calls the callback.
			switch (app::CoreApp<LotteryApp, LotteryClient, 
				CoreAppExtendProperties>.CurApp.CurrentLotteryInfo.Arrangement) 
			{
			case app::LotteryArrangement.RepeatPermutation:
				ExecGroup_0(function, variables, playType, isRunning, callBack);
				break;
			case app::LotteryArrangement.DistrinctPermutation:
				ExecGroup_1(function, variables, playType, isRunning, callBack);
				break;
			case app::LotteryArrangement.RepeatCombination:
				ExecGroup_2(function, variables, playType, isRunning, callBack);
				break;
			case app::LotteryArrangement.DistrinctCombination:
				ExecGroup_3(function, variables, playType, isRunning, callBack);
				break;
			}
		}
		/// <summary>
		/// 可重复的排列
		/// </summary>
		private void ExecGroup_0(de::NumberFunction function, 
		                         de::DataVariable[] variables, 
		                         app::LotteryPlayType playType, 
		                         app::BasicDataObject<bool> isRunning, Action<List<List<byte>>, bool> callBack)
		{
			// Each call creates its own worker, so the callback is invoked on that worker's
			// background thread, not on the caller's.
			var bg = new System.ComponentModel.BackgroundWorker();
			System.ComponentModel.DoWorkEventHandler dowork = (object s, 
			System.ComponentModel.DoWorkEventArgs ex) => { 
				// Locking the instance makes enumerations started on the same engine run one at a
				// time.
				lock(this){
					bool isMax=false;
					var results =new List<List<byte>>();
					// Position i of data feeds variable numberIndexs[i], so data, dataMap and
					// numberIndexs share one length and order.
					List<int>numberIndexs=playType.NumberIndexs;
					List<app::NumberDuring>dataMap=InitDataMap_0(playType);
					byte[] data = InitDataItem_0(dataMap);
					// isRunning is rechecked before each tuple; once it reads false the loop ends
					// without invoking the callback.
					while(isRunning.Data)
					{
						for (int i = 0; i < numberIndexs.Count; i++) {
							variables[numberIndexs[i]].Data.Value=data[i];
						}
						if(function.GetData() == 1)
						{
							// The cap is checked only when another match arrives, so the list
							// handed over holds exactly 100000 tuples with isMax true, and the
							// search stops even though tuples remain.
							if(results.Count>=100000){
								function.ResetData();
								isMax=true;
								callBack.Invoke(results,isMax);
								break;
							}
							// ToList copies the current values, which is needed because data is
							// advanced in place afterwards.
							results.Add(data.ToList());
						}
						// The function is reset after every evaluation, matched or not, before the
						// next tuple is written.
						function.ResetData();
						if(GoNextData_0(dataMap,data))
						{
							continue;
						}
						// Reached when the step reports no further tuple: the callback gets every
						// match with isMax false, possibly an empty list.
						callBack.Invoke(results,isMax);
						break;
					}
				}
			};
			bg.DoWork += dowork;
			bg.RunWorkerAsync();
		}
		/// <summary>
		/// Builds one range per selected position from that number's MinValue and MaxValue in the
		/// current lottery info; values are kept as bytes, so they must fit 0 to 255.
		/// </summary>
		List<app::NumberDuring>InitDataMap_0(app::LotteryPlayType playType)
		{
			var result=new List<app::NumberDuring>(playType.NumberIndexs.Count);
			foreach (var item in playType.NumberIndexs) {
				app::LotteryNumberInfo nInfo=app::CoreApp<LotteryApp, LotteryClient, 
				CoreAppExtendProperties>.CurApp.CurrentLotteryInfo.NumberInfos[item];
				result.Add(new app::NumberDuring((byte)nInfo.MaxValue,(byte)nInfo.MinValue));
			}
			return result;
		}
		byte[]InitDataItem_0(List<app::NumberDuring>dataMap)
		{
			var data = new byte[dataMap.Count];
			for (int i = 0; i < data.Length; i++) {
				data[i]=dataMap[i].MinValue;
			}
			return data;
		}
		/// <summary>
		/// Odometer step: the last position changes fastest, and a position at its maximum wraps to
		/// its minimum and carries left. Example with two positions ranging 0 to 9: [3,9] becomes
		/// [4,0]. When position 0 also wraps, the array is back at all minimums and false ends the
		/// enumeration.
		/// </summary>
		bool GoNextData_0(List<app::NumberDuring>dataMap,byte[]data)
		{
			for (int x = data.Length-1; x >-1; x--) {
				int item=data[x];
				int max=dataMap[x].MaxValue;
				if(item < max)
				{
					data[x]+=1;
					return true;
				}
				else data[x]=(byte)dataMap[x].MinValue;
			}
			return false;
		}
		/// <summary>
		/// Distinct permutation: no value may appear twice anywhere in the tuple.
		/// </summary>
		private void ExecGroup_1(de::NumberFunction function, 
		                         de::DataVariable[] variables, 
		                         app::LotteryPlayType playType, 
		                         app::BasicDataObject<bool> isRunning, Action<List<List<byte>>, bool> callBack)
		{
			var bg = new System.ComponentModel.BackgroundWorker();
			System.ComponentModel.DoWorkEventHandler dowork = (object s, 
			System.ComponentModel.DoWorkEventArgs ex) => { 
				lock(this){
					bool isMax=false;
					var results =new List<List<byte>>();
					List<int>numberIndexs=playType.NumberIndexs;
					// Each entry is a range of array positions, read by the helpers with MinValue
					// as the first index and MaxValue as the last.
					List<app::NumberDuring>groups = new List<app::NumberDuring>();
					// With a single number group in the lottery, all positions form one group.
					if(app::CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurrentLotteryInfo.NumberGroups.Count==1){
						groups.Add(new app::NumberDuring((byte)(numberIndexs.Count-1),0));
					}else{
						// Otherwise each lottery number group holding selected indexes becomes the
						// next run of positions, in the order the groups are enumerated;
						// offSetIndex counts positions used so far. Example: groups {0,1,2} and
						// {3,4} with selected indexes 1, 2, 3 give position ranges 0 to 1 and 2 to
						// 2, and a group with no selected index adds nothing.
						int offSetIndex=0;
						foreach (var item in app::CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurrentLotteryInfo.NumberGroups.Values) {
							int maxIndex=offSetIndex;
							foreach (var groupIndex in item) {
								if (numberIndexs.Contains(groupIndex)) offSetIndex++;
							}
							if (maxIndex!=offSetIndex) {
								groups.Add(new app::NumberDuring((byte)(offSetIndex-1),(byte)maxIndex));
							}
						}
					}
					List<app::NumberDuring>dataMap = InitDataMap_1(playType);
					byte[] data = InitDataItem_1(dataMap,groups);
					while(isRunning.Data)
					{
						for (int i = 0; i < numberIndexs.Count; i++) {
							variables[numberIndexs[i]].Data.Value=data[i];
						}
						if(function.GetData() == 1)
						{
							if(results.Count>=100000){
								function.ResetData();
								isMax=true;
								callBack.Invoke(results,isMax);
								break;
							}
							results.Add(data.ToList());
						}
						function.ResetData();
						if(GoNextData_1(dataMap,data,groups))
						{
							continue;
						}
						callBack.Invoke(results,isMax);
						break;
					}
				}
			};
			bg.DoWork += dowork;
			bg.RunWorkerAsync();
		}
		List<app::NumberDuring>InitDataMap_1(app::LotteryPlayType playType)
		{
			var result=new List<app::NumberDuring>(playType.NumberIndexs.Count);
			foreach (var item in playType.NumberIndexs) {
				app::LotteryNumberInfo nInfo=app::CoreApp<LotteryApp, LotteryClient, 
				CoreAppExtendProperties>.CurApp.CurrentLotteryInfo.NumberInfos[item];
				result.Add(new app::NumberDuring((byte)nInfo.MaxValue,(byte)nInfo.MinValue));
			}
			return result;
		}
		/// <summary>
		/// Starts from minimums, then lifts each group, first to last, to its lowest values that
		/// avoid every value in earlier positions, so later groups see the values already chosen
		/// for earlier ones.
		/// </summary>
		byte[]InitDataItem_1(List<app::NumberDuring>dataMap,List<app::NumberDuring>groups)
		{
			var data = new byte[dataMap.Count];
			for (int i = 0; i < data.Length; i++) {
				data[i]=dataMap[i].MinValue;
			}
			for (int i = 0; i < groups.Count; i++) {
				GoNextData_1b(dataMap,data,groups[i],groups[i].MinValue);
			}
			return data;
		}
		/// <summary>
		/// Advances the last group; when it is exhausted its positions are back at their minimums
		/// and the group to its left is tried. After an earlier group i advances, the groups after
		/// it are refilled, each call starting at the position just after group i and running to
		/// that group's last position.
		/// </summary>
		bool GoNextData_1(List<app::NumberDuring>dataMap,byte[]data,List<app::NumberDuring>groups)
		{
			if(groups.Count==1)return GoNextData_1a(dataMap,data,groups[0]);
			for (int i = groups.Count-1; i >-1; i--) {
				if(GoNextData_1a(dataMap,data,groups[i])){
					if(i==groups.Count-1)return true;
					for (int j = i+1; j < groups.Count; j++) {
						GoNextData_1b(dataMap,data,groups[j],groups[i].MaxValue+1);
					}
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Odometer step inside one group, from its last position back to its first: position x is
		/// raised past any value held by earlier positions, and once a free value is set the
		/// positions after x are refilled by GoNextData_1b. A position that cannot move is reset to
		/// its minimum and the step moves left; false means the whole group wrapped.
		/// </summary>
		bool GoNextData_1a(List<app::NumberDuring>dataMap,byte[]data,app::NumberDuring groupInfo)
		{
			for (int x = groupInfo.MaxValue; x >= groupInfo.MinValue; x--) {
				byte number;
				while(data[x] < dataMap[x].MaxValue)
				{
					number=(byte)(data[x]+1);
					// A value already in use is still stored, so the next pass of the loop steps
					// past it.
					if(!HasNumber(number,data,x-1)){
						data[x]=number;
						if(x==groupInfo.MaxValue)return true;
						return GoNextData_1b(dataMap,data,groupInfo,x+1);
					}else 
						data[x]=number;
				}
				data[x]=dataMap[x].MinValue;
			}
			return false;
		}
		/// <summary>
		/// Fills positions from index to the group's last one, each with the smallest value not
		/// below its current one that no earlier position holds. The first pass tests the current
		/// value itself (bo false), and later passes add one. False means a position reached its
		/// maximum without finding a free value.
		/// </summary>
		bool GoNextData_1b(List<app::NumberDuring>dataMap,byte[]data,app::NumberDuring groupInfo,int index)
		{
			bool bo=false;
			while(data[index] < dataMap[index].MaxValue)
			{
				byte number;
				if(bo){
					number=(byte)(data[index]+1);
				}else{
					number=data[index];
					bo=true;
				}
				if(!HasNumber(number,data,index-1))
				{
					data[index]=number;
					if(index==groupInfo.MaxValue)return true;
					return GoNextData_1b(dataMap,data,groupInfo,index+1);
				}else
					data[index]=number;
			}
			return false;
		}
		/// <summary>
		/// Scans positions 0 through maxIndex across all groups, so uniqueness holds over the whole
		/// tuple, not only within a group; a negative maxIndex checks nothing.
		/// </summary>
		bool HasNumber(byte number,byte[]data,int maxIndex)
		{
			if(maxIndex <0)return false;
			for (int i = 0; i <= maxIndex; i++) {
				if(data[i]==number)
					return true;
			}
			return false;
		}
		/// <summary>
		/// 可重复的组合
		/// </summary>
		private void ExecGroup_2(de::NumberFunction function, 
		                         de::DataVariable[] variables, 
		                         app::LotteryPlayType playType, 
		                         app::BasicDataObject<bool> isRunning, Action<List<List<byte>>, bool> callBack)
		{
			// Repeat combination: GoNextData_2 keeps values within a group from decreasing left to
			// right, and groups are built as in ExecGroup_1.
			var bg = new System.ComponentModel.BackgroundWorker();
			System.ComponentModel.DoWorkEventHandler dowork = (object s, 
			System.ComponentModel.DoWorkEventArgs ex) => { 
				lock(this){
					bool isMax=false;
					var results =new List<List<byte>>();
					List<int>numberIndexs=playType.NumberIndexs;
					List<app::NumberDuring>groups = new List<app::NumberDuring>();
					if(app::CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurrentLotteryInfo.NumberGroups.Count==1){
						groups.Add(new app::NumberDuring((byte)(numberIndexs.Count-1),0));
					}else{
						int offSetIndex=0;
						foreach (var item in app::CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurrentLotteryInfo.NumberGroups.Values) {
							int maxIndex=offSetIndex;
							foreach (var groupIndex in item) {
								if (numberIndexs.Contains(groupIndex)) offSetIndex++;
							}
							if (maxIndex!=offSetIndex) {
								groups.Add(new app::NumberDuring((byte)(offSetIndex-1),(byte)maxIndex));
							}
						}
					}
					List<app::NumberDuring>dataMap = InitDataMap_2(playType);
					byte[] data = InitDataItem_2(dataMap,groups);
					while(isRunning.Data)
					{
						for (int i = 0; i < numberIndexs.Count; i++) {
							variables[numberIndexs[i]].Data.Value=data[i];
						}
						if(function.GetData() == 1)
						{
							if(results.Count>=100000){
								function.ResetData();
								isMax=true;
								callBack.Invoke(results,isMax);
								break;
							}
							results.Add(data.ToList());
						}
						function.ResetData();
						if(GoNextData_2(dataMap,data,groups))
						{
							continue;
						}
						callBack.Invoke(results,isMax);
						break;
					}
				}
			};
			bg.DoWork += dowork;
			bg.RunWorkerAsync();
		}
		List<app::NumberDuring>InitDataMap_2(app::LotteryPlayType playType)
		{
			var result=new List<app::NumberDuring>(playType.NumberIndexs.Count);
			foreach (var item in playType.NumberIndexs) {
				app::LotteryNumberInfo nInfo=app::CoreApp<LotteryApp, LotteryClient, 
				CoreAppExtendProperties>.CurApp.CurrentLotteryInfo.NumberInfos[item];
				result.Add(new app::NumberDuring((byte)nInfo.MaxValue,(byte)nInfo.MinValue));
			}
			return result;
		}
		/// <summary>
		/// Starts at all minimums without the per-group lifting the other variants do; groups is
		/// not read here.
		/// </summary>
		byte[]InitDataItem_2(List<app::NumberDuring>dataMap,List<app::NumberDuring>groups)
		{
			var data = new byte[dataMap.Count];
			for (int i = 0; i < data.Length; i++) {
				data[i]=dataMap[i].MinValue;
			}
			return data;
		}
		/// <summary>
		/// Tries groups from last to first, and the first that advances ends the step; any
		/// exhausted group to its right was left at its minimums by GoNextData_2a. Returns false
		/// once every group has wrapped.
		/// </summary>
		bool GoNextData_2(List<app::NumberDuring>dataMap,byte[]data,List<app::NumberDuring>groups)
		{
			if(groups.Count==1)return GoNextData_2a(dataMap,data,groups[0]);
			for (int i = groups.Count-1; i >-1; i--) {
				if(GoNextData_2a(dataMap,data,groups[i])){
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// The rightmost position below its maximum goes up by one, the positions to its right
		/// having been reset to their minimums, and GoNextData_2b then lifts them. Example with
		/// three positions ranging 0 to 9: [2,9,9] resets the last two to 0, raises the first to 3,
		/// and becomes [3,3,3].
		/// </summary>
		bool GoNextData_2a(List<app::NumberDuring>dataMap,byte[]data,app::NumberDuring groupInfo)
		{
			for (int x = groupInfo.MaxValue; x >= groupInfo.MinValue; x--) {
				int item=data[x];
				int max=dataMap[x].MaxValue;
				if(item < max)
				{
					data[x]+=1;
					if(x==groupInfo.MaxValue)return true;
					return GoNextData_2b(dataMap,data,groupInfo,x+1);
				}
				else data[x]=(byte)dataMap[x].MinValue;
			}
			return false;
		}
		/// <summary>
		/// 可重复的组合
		/// </summary>
		bool GoNextData_2b(List<app::NumberDuring>dataMap,byte[]data,app::NumberDuring groupInfo,int index)
		{
			// The first position of a group has no left neighbour to compare with, so it is
			// skipped.
			if(index == groupInfo.MinValue){
				if(index<groupInfo.MaxValue)
					return GoNextData_2b(dataMap,data,groupInfo,index+1);
				return true;
			}
			// Stops at the first position already at least its left neighbour, leaving later
			// positions as they are.
			if(data[index] >= data[index-1]) return true;
			data[index]=data[index-1];
			if(index==groupInfo.MaxValue)return true;
			return GoNextData_2b(dataMap,data,groupInfo,index+1);
		}
		/// <summary>
		/// 不可重复的组合
		/// </summary>
		private void ExecGroup_3(de::NumberFunction function, 
		                         de::DataVariable[] variables, 
		                         app::LotteryPlayType playType, 
		                         app::BasicDataObject<bool> isRunning, Action<List<List<byte>>, bool> callBack)
		{
			// Distinct combination: within each group, values are kept strictly increasing from
			// left to right.
			var bg = new System.ComponentModel.BackgroundWorker();
			System.ComponentModel.DoWorkEventHandler dowork = (object s, 
			System.ComponentModel.DoWorkEventArgs ex) => { 
				lock(this){
					bool isMax=false;
					var results =new List<List<byte>>();
					List<int>numberIndexs=playType.NumberIndexs;
					List<app::NumberDuring>groups = new List<app::NumberDuring>();
					if(app::CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurrentLotteryInfo.NumberGroups.Count==1){
						groups.Add(new app::NumberDuring((byte)(numberIndexs.Count-1),0));
					}else{
						int offSetIndex=0;
						foreach (var item in app::CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurrentLotteryInfo.NumberGroups.Values) {
							int maxIndex=offSetIndex;
							foreach (var groupIndex in item) {
								if (numberIndexs.Contains(groupIndex)) offSetIndex++;
							}
							if (maxIndex!=offSetIndex) {
								groups.Add(new app::NumberDuring((byte)(offSetIndex-1),(byte)maxIndex));
							}
						}
					}
					List<app::NumberDuring>dataMap = InitDataMap_3(playType);
					byte[] data = InitDataItem_3(dataMap,groups);
					while(isRunning.Data)
					{
						for (int i = 0; i < numberIndexs.Count; i++) {
							variables[numberIndexs[i]].Data.Value=data[i];
						}
						if(function.GetData() == 1)
						{
							if(results.Count>=100000){
								function.ResetData();
								isMax=true;
								callBack.Invoke(results,isMax);
								break;
							}
							results.Add(data.ToList());
						}
						function.ResetData();
						if(GoNextData_3(dataMap,data,groups))
						{
							continue;
						}
						callBack.Invoke(results,isMax);
						break;
					}
				}
			};
			bg.DoWork += dowork;
			bg.RunWorkerAsync();
		}
		List<app::NumberDuring>InitDataMap_3(app::LotteryPlayType playType)
		{
			var result=new List<app::NumberDuring>(playType.NumberIndexs.Count);
			foreach (var item in playType.NumberIndexs) {
				app::LotteryNumberInfo nInfo=app::CoreApp<LotteryApp, LotteryClient, 
				CoreAppExtendProperties>.CurApp.CurrentLotteryInfo.NumberInfos[item];
				result.Add(new app::NumberDuring((byte)nInfo.MaxValue,(byte)nInfo.MinValue));
			}
			return result;
		}
		/// <summary>
		/// Starts at minimums and lifts each group into increasing order. Example with three
		/// positions ranging 1 to 5: [1,1,1] becomes [1,2,3].
		/// </summary>
		byte[]InitDataItem_3(List<app::NumberDuring>dataMap,List<app::NumberDuring>groups)
		{
			var data = new byte[dataMap.Count];
			for (int i = 0; i < data.Length; i++) {
				data[i]=dataMap[i].MinValue;
			}
			for (int i = 0; i < groups.Count; i++) {
				GoNextData_3b(dataMap,data,groups[i],groups[i].MinValue);
			}
			return data;
		}
		/// <summary>
		/// Moves right to left across groups as GoNextData_1 does, but groups after one that
		/// advanced are re-seeded from their own first position, giving their lowest increasing
		/// run.
		/// </summary>
		bool GoNextData_3(List<app::NumberDuring>dataMap,byte[]data,List<app::NumberDuring>groups)
		{
			if(groups.Count==1)return GoNextData_3a(dataMap,data,groups[0]);
			for (int i = groups.Count-1; i >-1; i--) {
				if(GoNextData_3a(dataMap,data,groups[i])){
					if(i==groups.Count-1)return true;
					for (int j = i+1; j < groups.Count; j++) {
						GoNextData_3b(dataMap,data,groups[j],groups[j].MinValue);
					}
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// Example with three positions ranging 1 to 5, starting at [1,4,5]: the last position is
		/// at its maximum and resets. The middle one goes to 5, but the last cannot exceed it, so
		/// both reset. The first then goes to 2, and GoNextData_3b gives [2,3,4].
		/// </summary>
		bool GoNextData_3a(List<app::NumberDuring>dataMap,byte[]data,app::NumberDuring groupInfo)
		{
			for (int x = groupInfo.MaxValue; x >= groupInfo.MinValue; x--) {
				int item=data[x];
				int max=dataMap[x].MaxValue;
				if(item < max)
				{
					data[x]+=1;
					if(x==groupInfo.MaxValue)return true;
					if(GoNextData_3b(dataMap,data,groupInfo,x+1))return true;
					// When the positions after x cannot be made to increase, positions x onward
					// are reset and the loop carries into x-1.
					for (int y = x; y <= groupInfo.MaxValue; y++) data[y]=dataMap[y].MinValue;
				}
				else data[x]=(byte)dataMap[x].MinValue;
			}
			return false;
		}
		/// <summary>
		/// 不可重复的组合
		/// </summary>
		bool GoNextData_3b(List<app::NumberDuring>dataMap,byte[]data,app::NumberDuring groupInfo,int index)
		{
			if(index == groupInfo.MinValue){
				if(index<groupInfo.MaxValue)
					return GoNextData_3b(dataMap,data,groupInfo,index+1);
				return true;
			}
			// Stops at the first position already above its left neighbour, leaving later
			// positions as they are.
			if(data[index] > data[index-1]) return true;
			// Forces a strictly greater value, or reports failure when that would exceed the
			// position's MaxValue.
			if(data[index-1] >= dataMap[index].MaxValue) return false;
			data[index]=(byte)(data[index-1]+1);
			if(index==groupInfo.MaxValue)return true;
			return GoNextData_3b(dataMap,data,groupInfo,index+1);
		}
	}
}
