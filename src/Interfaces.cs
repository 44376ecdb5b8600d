/*
 * Declares the measurement callback contract, its delegate signature, and a priority-queue
 * interface built on the non-generic collection interfaces.
 */
using System;
using System.Collections;

namespace IOLUserTool
{
    public interface IMeasureInterface
    {
        NewMeasureValueDelegate newMeasureValueHandler { get; set; }
    }


    public interface IPriorityQueue : ICollection, IEnumerable, ICloneable, IList
    {
        Int32 Push(Object O);
        Object Pop();
        Object Peek();
        void Update(Int32 i);
    }

    public delegate void NewMeasureValueDelegate(
    DateTime timestamp,
    double value);
}
