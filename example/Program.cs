/*
 * Prints one line per Sellerix.Common helper: a ByteIndex built from two indices, CustomMask bit
 * and byte-packing results, a CustomDate round trip plus today's bounds and totals, and one
 * CustomRandom draw.
 */
using System;
using Sellerix.Common;

// AddIndex returns the combined value, so calls chain from None; only indices 1 and 3 end up set.
var flags = ByteIndex.None.AddIndex(1).AddIndex(3);
Console.WriteLine($"ByteIndex: AddIndex(1), AddIndex(3) -> {flags}; contains 3: {flags.ContainsIndex(3)}, contains 2: {flags.ContainsIndex(2)}");

Console.WriteLine($"CustomMask: SetBit(0, 5) = {CustomMask.SetBit(0, 5)}, BitIsSet(32, 5) = {CustomMask.BitIsSet(32, 5)}, UnsetBit(32, 5) = {CustomMask.UnsetBit(32, 5)}");
CustomMask.IntToByteByteByteByte(0x12345678, out var b, out var b1, out var b2, out var b3);
Console.WriteLine($"CustomMask: 0x12345678 -> {b:X2} {b1:X2} {b2:X2} {b3:X2} -> 0x{CustomMask.ByteByteByteByteToInt(b, b1, b2, b3):X8}");

// This is a leap day in UTC. While timeShift is 0, SecondsSinceReferenceDate and
// DateTimeFromSeconds bring back the same instant.
var date = new DateTime(2024, 2, 29, 12, 0, 0, DateTimeKind.Utc);
var seconds = CustomDate.SecondsSinceReferenceDate(date);
Console.WriteLine($"CustomDate: {date:u} -> {seconds} s since 2000-01-01 -> {CustomDate.DateTimeFromSeconds(seconds):u}");
Console.WriteLine($"CustomDate: today runs from {CustomDate.BeginOfDay} to {CustomDate.EndOfDay} s; TotalDays {CustomDate.TotalDays}, TotalWeeks {CustomDate.TotalWeeks}, TotalMonths {CustomDate.TotalMonths}");

// The int overload excludes its upper bound, so this prints a value from 1 to 6.
Console.WriteLine($"CustomRandom: RandomRange(1, 7) = {CustomRandom.RandomRange(1, 7)}");
