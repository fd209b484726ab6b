/*
 * Enumerates candidate number tuples for a lottery play, tests each with a number function, and
 * passes the matches to a callback from a background thread. The caller can supply the candidate
 * list. Otherwise a chain of unit objects, picked by the current lottery's arrangement, generates
 * the tuples in place. The units share one byte array with one slot per played position. The tail
 * unit's GoNextData steps it like an odometer: it carries back through Prev and resets later slots
 * through Next. Each tuple is written into the variables at the play's number indexes before
 * GetData is read and ResetData called, and at most 100000 matches are kept.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using IntelligentPlanning.CP.app;
using IntelligentPlanning.DataEngine;

namespace IntelligentPlanning.CP.core
{
    public class GroupDataEngineBase
    {
        /// <summary>
        /// Scans the caller's candidates instead of generating them, and a null list falls through
        /// to the arrangement-based generator. Each candidate's bytes go, in order, to the
        /// variables named by playType.NumberIndexs, so a candidate may not be longer than that
        /// list.
        /// </summary>
        public void ExecGroup(NumberFunction function, DataVariable[] variables, LotteryPlayType playType, BasicDataObject<bool> isRunning, Action<List<List<byte>>, bool> callBack, List<List<byte>> basicData)
        {
            if (basicData == null)
            {
                ExecGroup(function, variables, playType, isRunning, callBack);
            }
            else
            {
                var bw = new BackgroundWorker();
                bw.DoWork += (s, ex) =>
                {
                    // Runs started on the same engine execute one at a time, since each run
                    // overwrites the variables and evaluates the function.
                    lock (this)
                    {
                        var isOverFlow = false;
                        List<List<byte>> rlt = new List<List<byte>>();
                        List<int> numberIndexs = playType.NumberIndexs;
                        foreach (var item in basicData)
                        {
                            // Checked before each candidate; clearing the flag ends the run
                            // without any callback.
                            if (!isRunning.Data)
                            {
                                return;
                            }
                            for (int i = 0; i < item.Count; i++)
                            {
                                variables[numberIndexs[i]].Data.Value = item[i];
                            }
                            // Only a value of exactly 1 counts as a match. ResetData follows every
                            // evaluation, matched or not, so the function starts fresh for the
                            // next tuple.
                            if (function.GetData() == (float)1)
                            {
                                // The match that would be number 100001 is not stored: the run
                                // stops, flags overflow and still calls back with the first
                                // 100000.
                                if (rlt.Count >= 100000)
                                {
                                    function.ResetData();
                                    isOverFlow = true;
                                    break;
                                }
                                // ToList copies the candidate, so the result does not share the
                                // caller's list.
                                rlt.Add(item.ToList());
                            }
                            function.ResetData();
                        }
                        callBack.Invoke(rlt, isOverFlow);
                    }
                };
                bw.RunWorkerAsync();
            }
        }
        /// <summary>
        /// Chooses the generator from the current lottery's arrangement in the global app; any
        /// other arrangement starts nothing, and the callback never fires.
        /// </summary>
        public virtual void ExecGroup(NumberFunction function, DataVariable[] variables, LotteryPlayType playType, BasicDataObject<bool> isRunning, Action<List<List<byte>>, bool> callBack)
        {
            switch (CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurrentLotteryInfo.Arrangement)
            {
                case LotteryArrangement.RepeatPermutation: ExecGroup_0(function, variables, playType, isRunning, callBack); break;
                case LotteryArrangement.DistrinctPermutation: ExecGroup_1(function, variables, playType, isRunning, callBack); break;
                case LotteryArrangement.RepeatCombination: ExecGroup_2(function, variables, playType, isRunning, callBack); break;
                case LotteryArrangement.DistrinctCombination: ExecGroup_3(function, variables, playType, isRunning, callBack); break;
            }
        }
        /// <summary>
        /// Returns one range per played position, holding the maximum and minimum value of the
        /// lottery number at that index (the constructor takes the maximum first). Its order and
        /// length match playType.NumberIndexs and the data array.
        /// </summary>
        List<NumberDuring> InitDataMap(LotteryPlayType playType)
        {
            List<NumberDuring> allNumberDuring = new List<NumberDuring>(playType.NumberIndexs.Count);
            foreach (var item3 in playType.NumberIndexs)
            {
                var itemInfo2 = CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurrentLotteryInfo.NumberInfos[item3];
                allNumberDuring.Add(new NumberDuring((byte)itemInfo2.MaxValue, (byte)itemInfo2.MinValue));
            }

            return allNumberDuring;
        }
        /// <summary>
        /// Returns ranges of positions in the data array, not values: MinValue is a group's first
        /// position and MaxValue its last. The generators read only MinValue, to mark which
        /// positions start a group.
        /// </summary>
        List<NumberDuring> InitDataGroup(LotteryPlayType playType)
        {
            List<NumberDuring> groupNumberDuring = new List<NumberDuring>();
            if (CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurrentLotteryInfo.NumberGroups.Count == 1)
            {
                groupNumberDuring.Add(new NumberDuring((byte)(playType.NumberIndexs.Count - 1), 0));
            }
            else
            {
                // allGroupCount counts played indexes seen so far, so each group's positions
                // follow those of earlier groups. Example: groups {0,1,2} and {3,4} with played
                // indexes [1,2,3] give positions 0–1 and 2–2.
                int allGroupCount = 0;
                foreach (var item in CoreApp<LotteryApp, LotteryClient, CoreAppExtendProperties>.CurApp.CurrentLotteryInfo.NumberGroups.Values)
                {
                    int itemCount = allGroupCount;
                    foreach (var item2 in item)
                    {
                        if (playType.NumberIndexs.Contains(item2))
                            allGroupCount++;
                    }
                    // Groups with no played index add no range. The first group that has one
                    // starts at position 0; units that are not group starts read the slot before
                    // their own.
                    if (allGroupCount != itemCount)
                    {
                        groupNumberDuring.Add(new NumberDuring((byte)(allGroupCount - 1), (byte)itemCount));
                    }
                }
            }
            return groupNumberDuring;
        }
        /// <summary>
        /// Generates every tuple in which each position independently takes any value in its range.
        /// </summary>
        void ExecGroup_0(NumberFunction function, DataVariable[] variables, LotteryPlayType playType, BasicDataObject<bool> isRunning, Action<List<List<byte>>, bool> callBack)
        {
            var bw = new BackgroundWorker();
            bw.DoWork += (s, ex) =>
                {
                    lock (this)
                    {
                        var isOverFlow = false;
                        List<List<byte>> rlt = new List<List<byte>>();
                        List<int> numberIndexs = playType.NumberIndexs;
                        List<NumberDuring> groupData = InitDataGroup(playType);
                        List<NumberDuring> allData = InitDataMap(playType);
                        byte[] data = new byte[allData.Count];
                        GroupDataUnit_RepeatPermutation gdUnit = null;
                        for (int i = 0; i < data.Length; i++)
                        {
                            // Units are chained in position order and all write into the same data
                            // array; after the loop gdUnit is the last unit, which drives the
                            // iteration. With no played index no unit is made and gdUnit stays
                            // null.
                            GroupDataUnit_RepeatPermutation gdUnit_next = new GroupDataUnit_RepeatPermutation(data, i, allData[i], groupData.Count(x => x.MinValue == i) == 0 ? false : true);
                            if (gdUnit != null)
                            {
                                gdUnit_next.Prev = gdUnit;
                                gdUnit.Next = gdUnit_next;
                            }

                            gdUnit = gdUnit_next;

                        }
                        // Called on the tail, InitData reaches the head and fills data with the
                        // first tuple before it is tested.
                        gdUnit.InitData();
                        while (isRunning.Data)
                        {
                            for (int i = 0; i < numberIndexs.Count; i++)
                            {
                                variables[numberIndexs[i]].Data.Value = data[i];
                            }
                            if (function.GetData() == (float)1)
                            {
                                if (rlt.Count >= 100000)
                                {
                                    function.ResetData();
                                    isOverFlow = true;
                                    break;
                                }
                                // ToList snapshots the shared array, which the units overwrite on
                                // every step.
                                rlt.Add(data.ToList());
                            }
                            function.ResetData();
                            // Steps to the next tuple in place; false means the sequence is
                            // exhausted.
                            if (gdUnit.GoNextData())
                                continue;
                            break;
                        }
                        // A stop request, whether it ended the loop or came after it, suppresses
                        // the callback; overflow or a finished sequence still delivers results.
                        if (!isRunning.Data)
                        {
                            return;
                        }
                        callBack.Invoke(rlt, isOverFlow);
                    }
                };
            bw.RunWorkerAsync();
        }
        /// <summary>
        /// Same loop as ExecGroup_0, with units that keep values within a group distinct, in any
        /// order.
        /// </summary>
        void ExecGroup_1(NumberFunction function, DataVariable[] variables, LotteryPlayType playType, BasicDataObject<bool> isRunning, Action<List<List<byte>>, bool> callBack)
        {
            var bw = new BackgroundWorker();
            bw.DoWork += (s, ex) =>
            {
                lock (this)
                {
                    var isOverFlow = false;
                    List<List<byte>> rlt = new List<List<byte>>();
                    List<int> numberIndexs = playType.NumberIndexs;
                    List<NumberDuring> groupData = InitDataGroup(playType);
                    List<NumberDuring> allData = InitDataMap(playType);
                    byte[] data = new byte[allData.Count];
                    GroupDataUnit_DistrinctPermutation gdUnit = null;
                    for (int i = 0; i < data.Length; i++)
                    {
                        GroupDataUnit_DistrinctPermutation gdUnit_next = new GroupDataUnit_DistrinctPermutation(data, i, allData[i], groupData.Count(x => x.MinValue == i) == 0 ? false : true);
                        if (gdUnit != null)
                        {
                            gdUnit_next.Prev = gdUnit;
                            gdUnit.Next = gdUnit_next;
                        }

                        gdUnit = gdUnit_next;

                    }
                    gdUnit.InitData();
                    while (isRunning.Data)
                    {
                        for (int i = 0; i < numberIndexs.Count; i++)
                        {
                            variables[numberIndexs[i]].Data.Value = data[i];
                        }
                        if (function.GetData() == (float)1)
                        {
                            if (rlt.Count >= 100000)
                            {
                                function.ResetData();
                                isOverFlow = true;
                                break;
                            }
                            rlt.Add(data.ToList());
                        }
                        function.ResetData();
                        if (gdUnit.GoNextData())
                            continue;
                        break;
                    }
                    if (!isRunning.Data)
                    {
                        return;
                    }
                    callBack.Invoke(rlt, isOverFlow);
                }
            };
            bw.RunWorkerAsync();
        }
        /// <summary>
        /// Same loop, with units that keep values within a group non-decreasing.
        /// </summary>
        void ExecGroup_2(NumberFunction function, DataVariable[] variables, LotteryPlayType playType, BasicDataObject<bool> isRunning, Action<List<List<byte>>, bool> callBack)
        {
            var bw = new BackgroundWorker();
            bw.DoWork += (s, ex) =>
            {
                lock (this)
                {
                    var isOverFlow = false;
                    List<List<byte>> rlt = new List<List<byte>>();
                    List<int> numberIndexs = playType.NumberIndexs;
                    List<NumberDuring> groupData = InitDataGroup(playType);
                    List<NumberDuring> allData = InitDataMap(playType);
                    byte[] data = new byte[allData.Count];
                    GroupDataUnit_RepeatCombination gdUnit = null;
                    for (int i = 0; i < data.Length; i++)
                    {
                        GroupDataUnit_RepeatCombination gdUnit_next = new GroupDataUnit_RepeatCombination(data, i, allData[i], groupData.Count(x => x.MinValue == i) == 0 ? false : true);
                        if (gdUnit != null)
                        {
                            gdUnit_next.Prev = gdUnit;
                            gdUnit.Next = gdUnit_next;
                        }

                        gdUnit = gdUnit_next;

                    }
                    gdUnit.InitData();
                    while (isRunning.Data)
                    {
                        for (int i = 0; i < numberIndexs.Count; i++)
                        {
                            variables[numberIndexs[i]].Data.Value = data[i];
                        }
                        if (function.GetData() == (float)1)
                        {
                            if (rlt.Count >= 100000)
                            {
                                function.ResetData();
                                isOverFlow = true;
                                break;
                            }
                            rlt.Add(data.ToList());
                        }
                        function.ResetData();
                        if (gdUnit.GoNextData())
                            continue;
                        break;
                    }
                    if (!isRunning.Data)
                    {
                        return;
                    }
                    callBack.Invoke(rlt, isOverFlow);
                }
            };
            bw.RunWorkerAsync();
        }
        /// <summary>
        /// Same loop, with units that keep values within a group strictly increasing.
        /// </summary>
        void ExecGroup_3(NumberFunction function, DataVariable[] variables, LotteryPlayType playType, BasicDataObject<bool> isRunning, Action<List<List<byte>>, bool> callBack)
        {
            var bw = new BackgroundWorker();
            bw.DoWork += (s, ex) =>
            {
                lock (this)
                {
                    var isOverFlow = false;
                    List<List<byte>> rlt = new List<List<byte>>();
                    List<int> numberIndexs = playType.NumberIndexs;
                    List<NumberDuring> groupData = InitDataGroup(playType);
                    List<NumberDuring> allData = InitDataMap(playType);
                    byte[] data = new byte[allData.Count];
                    GroupDataUnit_DistrinctCombination gdUnit = null;
                    for (int i = 0; i < data.Length; i++)
                    {
                        GroupDataUnit_DistrinctCombination gdUnit_next = new GroupDataUnit_DistrinctCombination(data, i, allData[i], groupData.Count(x => x.MinValue == i) == 0 ? false : true);
                        if (gdUnit != null)
                        {
                            gdUnit_next.Prev = gdUnit;
                            gdUnit.Next = gdUnit_next;
                        }

                        gdUnit = gdUnit_next;

                    }
                    gdUnit.InitData();
                    while (isRunning.Data)
                    {
                        for (int i = 0; i < numberIndexs.Count; i++)
                        {
                            variables[numberIndexs[i]].Data.Value = data[i];
                        }
                        if (function.GetData() == (float)1)
                        {
                            if (rlt.Count >= 100000)
                            {
                                function.ResetData();
                                isOverFlow = true;
                                break;
                            }
                            rlt.Add(data.ToList());
                        }
                        function.ResetData();
                        if (gdUnit.GoNextData())
                            continue;
                        break;
                    }
                    if (!isRunning.Data)
                    {
                        return;
                    }
                    callBack.Invoke(rlt, isOverFlow);
                }
            };
            bw.RunWorkerAsync();
        }
    }

    /// <summary>
    /// A unit for one position of a strictly increasing group: a group start may take its minimum,
    /// and every other position must exceed the slot before it. Example, one group of two positions
    /// each ranging 1–3: [1,2], [1,3], [2,3].
    /// </summary>
    public class GroupDataUnit_DistrinctCombination
    {
        byte[] _data;
        int _index;
        NumberDuring _dataDuring;
        bool _isGroupFirst;
        public GroupDataUnit_DistrinctCombination Prev { get; set; }
        public GroupDataUnit_DistrinctCombination Next { get; set; }
        public GroupDataUnit_DistrinctCombination(byte[] data, int index, NumberDuring dataDuring, bool isGroupFirst)
        {
            _data = data;
            _index = index;
            _dataDuring = dataDuring;
            _isGroupFirst = isGroupFirst;
        }
        /// <summary>
        /// Only the head acts, calling GoNextData_B, which sets every position to its smallest
        /// allowed value in chain order.
        /// </summary>
        public void InitData()
        {
            if (Prev != null)
                Prev.InitData();
            else
                GoNextData_B();
        }
        /// <summary>
        /// Raises this position and rebuilds all later ones; at its maximum the carry goes to Prev,
        /// and false from the head ends the sequence.
        /// </summary>
        public bool GoNextData()
        {
            if (_data[_index] < _dataDuring.MaxValue)
            {
                _data[_index]++;
                // Later slots are rebuilt from their smallest values; if one would need a value
                // above its maximum, this slot is raised again.
                if (Next == null || Next.GoNextData_B())
                    return true;
                // Example at [2,3], range 1–3: the tail carries to the head, which becomes 3; the
                // tail then has no room, and the head, now at its maximum, returns false.
                return GoNextData();
            }
            else
                return Prev == null ? false : Prev.GoNextData();
        }
        /// <summary>
        /// Resets this and every later position to its smallest value given the slots before it,
        /// returning false when some position has no room.
        /// </summary>
        bool GoNextData_B()
        {
            if (_isGroupFirst)
            {
                _data[_index] = _dataDuring.MinValue;
            }
            else
            {
                // A value before this position at or above this maximum leaves no valid value
                // here, so false is returned.
                if (_data[_index - 1] >= _dataDuring.MaxValue)
                    return false;
                _data[_index] = Convert.ToByte(_data[_index - 1] + 1);
            }
            return Next == null ? true : Next.GoNextData_B();
        }
    }
    /// <summary>
    /// A unit for one position of a group whose values must all differ, in any order. The group
    /// shares _dataMark, one slot per value from the group start's minimum to its maximum; a slot
    /// holds its value while free and 255 while taken. Example, one group of two positions ranging
    /// 0–2: [0,1], [0,2], [1,0], [1,2], [2,0], [2,1].
    /// </summary>
    public class GroupDataUnit_DistrinctPermutation
    {
        byte[] _data;
        byte[] _dataMark;
        int _index;
        NumberDuring _dataDuring;
        bool _isGroupFirst;
        public GroupDataUnit_DistrinctPermutation Prev { get; set; }
        public GroupDataUnit_DistrinctPermutation Next { get; set; }
        public GroupDataUnit_DistrinctPermutation(byte[] data, int index, NumberDuring dataDuring, bool isGroupFirst)
        {
            _data = data;
            _index = index;
            _dataDuring = dataDuring;
            _isGroupFirst = isGroupFirst;
        }
        /// <summary>
        /// Prev is set up first, so units initialise head to tail. A group start builds a fresh
        /// mark table for its range, takes its minimum and hands the table to the rest of its
        /// group; other units are filled by that call.
        /// </summary>
        public void InitData()
        {
            if (Prev != null)
                Prev.InitData();
            if (_isGroupFirst)
            {
                _dataMark = new byte[_dataDuring.MaxValue - _dataDuring.MinValue + 1];
                for (int i = 0; i < _dataMark.Length; i++)
                {
                    _dataMark[i] = Convert.ToByte(_dataDuring.MinValue + i);
                }
                _data[_index] = _dataDuring.MinValue;
                _dataMark[0] = 255;
                if (Next != null)
                    Next.InitData(_dataMark);
            }
        }
        /// <summary>
        /// Propagation stops at the next group start, which builds its own table. Each follower
        /// takes one above its predecessor and marks it taken: with range 0–2 and two positions,
        /// [0,1] and marks [255,255,2].
        /// </summary>
        void InitData(byte[] dataMark)
        {
            if (!_isGroupFirst)
            {
                _dataMark = dataMark;
                _data[_index] = Convert.ToByte(_data[_index - 1] + 1);
                _dataMark[_data[_index] - _dataDuring.MinValue] = 255;
                if (Next != null)
                    Next.InitData(dataMark);
            }
        }
        public bool GoNextData()
        {
            byte d = _data[_index];
            // The current value is freed first, so every unit on a carry path has released its
            // value before earlier units choose theirs. Only larger values are then tried.
            _dataMark[d - _dataDuring.MinValue] = d;
            for (int i = d - _dataDuring.MinValue + 1; i < _dataMark.Length; i++)
            {
                if (_dataMark[i] != 255)
                {
                    _data[_index] = _dataMark[i];
                    _dataMark[i] = 255;
                    return Next == null ? true : Next.GoNextData_B();
                }
            }
            return Prev == null ? false : Prev.GoNextData();
        }
        /// <summary>
        /// Refills this and later positions after a carry. A group start retakes its minimum, which
        /// the carry has already freed; other units take the lowest free value, or return false if
        /// none is left.
        /// </summary>
        bool GoNextData_B()
        {
            if (_isGroupFirst)
            {
                _data[_index] = _dataDuring.MinValue;
                _dataMark[0] = 255;
                return Next == null ? true : Next.GoNextData_B();
            }
            else
            {
                for (int i = 0; i < _dataMark.Length; i++)
                {
                    if (_dataMark[i] == 255) continue;
                    _data[_index] = _dataMark[i];
                    _dataMark[i] = 255;
                    return Next == null ? true : Next.GoNextData_B();
                }
                return false;
            }
        }
    }
    /// <summary>
    /// A unit for one position of a group whose values never decrease: a group start begins at its
    /// minimum, and later positions start equal to the slot before them. Example, two positions
    /// ranging 0–1: [0,0], [0,1], [1,1].
    /// </summary>
    public class GroupDataUnit_RepeatCombination
    {
        byte[] _data;
        int _index;
        NumberDuring _dataDuring;
        bool _isGroupFirst;
        public GroupDataUnit_RepeatCombination Prev { get; set; }
        public GroupDataUnit_RepeatCombination Next { get; set; }
        public GroupDataUnit_RepeatCombination(byte[] data, int index, NumberDuring dataDuring, bool isGroupFirst)
        {
            _data = data;
            _index = index;
            _dataDuring = dataDuring;
            _isGroupFirst = isGroupFirst;
        }
        public void InitData()
        {
            if (Prev != null)
                Prev.InitData();
            else
                GoNextData_B();
        }
        /// <summary>
        /// Raising this slot makes all later ones copy their predecessor, so none falls below it;
        /// at its maximum the carry goes to Prev, and the head returns false when done.
        /// </summary>
        public bool GoNextData()
        {
            if (_data[_index] < _dataDuring.MaxValue)
            {
                _data[_index]++;
                return Next == null ? true : Next.GoNextData_B();
            }
            else
                return Prev == null ? false : Prev.GoNextData();
        }
        bool GoNextData_B()
        {
            if (_isGroupFirst)
            {
                _data[_index] = _dataDuring.MinValue;
            }
            else
            {
                _data[_index] = _data[_index - 1];
            }
            return Next == null ? true : Next.GoNextData_B();
        }
    }
    /// <summary>
    /// A unit for one position that runs over its whole range like an odometer digit. Example, two
    /// positions ranging 0–1: [0,0], [0,1], [1,0], [1,1].
    /// </summary>
    public class GroupDataUnit_RepeatPermutation
    {
        byte[] _data;
        int _index;
        NumberDuring _dataDuring;
        bool _isGroupFirst;

        public GroupDataUnit_RepeatPermutation Prev { get; set; }
        public GroupDataUnit_RepeatPermutation Next { get; set; }
        public GroupDataUnit_RepeatPermutation(byte[] data, int index, NumberDuring dataDuring, bool isGroupFirst)
        {
            _data = data;
            _index = index;
            _dataDuring = dataDuring;
            _isGroupFirst = isGroupFirst;
        }
        public void InitData()
        {
            _data[_index] = _dataDuring.MinValue;
            if (Prev != null)
                Prev.InitData();

        }
        /// <summary>
        /// Increments this digit if it can; otherwise it resets to its minimum and carries to Prev.
        /// The head at its maximum returns false without resetting, ending the sequence.
        /// </summary>
        public bool GoNextData()
        {
            if (_data[_index] < _dataDuring.MaxValue)
            {
                _data[_index]++;
                return true;
            }
            else
            {
                if (Prev == null)
                {
                    return false;
                }
                _data[_index] = _dataDuring.MinValue;
                return Prev.GoNextData();
            }
        }
    }
}
