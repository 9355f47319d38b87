/*
 * Declares two enums from the JMNAPIXLib COM type library as embedded local types. The Guid and
 * TypeIdentifier attributes let the runtime treat them as equivalent to the library's own enums of
 * the same scope and name.
 */
using System;
using System.Runtime.InteropServices;

namespace JMNAPIXLib
{
    [
        Guid("964249C2-3193-4945-B867-2DDFCB623E4E"),
        TypeIdentifier("27abfb3a-669c-41cd-9f28-605b3b8c8bb3", "JMNAPIXLib.SecLvEnum")
    ]
    public enum SecLvEnum
    {
        /// <summary>
        /// Values start at one, not zero; the Ex levels 6 to 10 repeat the five base levels in the
        /// same order.
        /// </summary>
        jmSecLvLow = 1, // 0x00000001
        jmSecLvMiddleLow = 2, // 0x00000002
        jmSecLvMiddle = 3, // 0x00000003
        jmSecLvMiddleHigh = 4, // 0x00000004
        jmSecLvHigh = 5, // 0x00000005
        jmSecLvLowEx = 6, // 0x00000006
        jmSecLvMiddleLowEx = 7, // 0x00000007
        jmSecLvMiddleEx = 8, // 0x00000008
        jmSecLvMiddleHighEx = 9, // 0x00000009
        jmSecLvHighEx = 10, // 0x0000000A
    }
    [
        Guid("79F51819-8E02-4F72-A86E-618CD63AFC59"),
        TypeIdentifier("27abfb3a-669c-41cd-9f28-605b3b8c8bb3", "JMNAPIXLib.ViewStateEnum")
    ]
    public enum ViewStateEnum
    {
        /// <summary>
        /// View position: top-left or centered, relative to the client area or the screen.
        /// </summary>
        clientTopLeft = 1, // 0x00000001
        clientCenter = 2, // 0x00000002
        screenTopLeft = 3, // 0x00000003
        screenCenter = 4, // 0x00000004
    }
}
