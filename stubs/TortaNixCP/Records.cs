// STAND-IN for the native PDF engine TortaNixCP, which cannot be had.
// The engine's native records as C# structs. Each mirrors the C layout in TortaNixCP.c field for
// field, so that the stand-in toolkit (AhToolkit.cs) reads and fills the records directly.
using System;
using System.Runtime.InteropServices;

namespace TortaNixCP
{
    public unsafe struct AhDateInfo
    {
        public int year, month, day, hour, min, sec, offset;
        public fixed ushort str[32];
    }

    public unsafe struct AhFileInfo
    {
        public char* string0, title, subject, author, keyword, creator, producer;
        public char* uri, header, userPassword, ownerPassword;
        public AhDateInfo createDate, modifyDate;
        public int pdfVersion, maxPageNumber, haveUserPassword, haveOwnerPassword, openOwnerPassword, webOptimize;
        public int copyPermission, accessPermission, docPrint, docEdit, encryptType, viewPreference;
        public int pageLayout, pageMode, openFirstPage, openActionFirstPage, nonFullScreen, uriActionsType;
        public int docInfo, encryption, canOutlines;
    }

    public unsafe struct AhAnnotInfo
    {
        public char* contents, markUpText, markUpSubj, textIcon, stampIcon, attachIcon;
        public char* winAppPath, winAppDir, winAppParam, webURI;
        public char* attachName0, attachName1, attachName2, attachName3;
        public char* linkedName0, linkedName1, linkedName2, linkedName3;
        public char* launchName0, launchName1, launchName2, launchName3;
        public byte* fileData;
        public AhDateInfo commDate, markUpDate;
        public int annotType;
        public fixed float rect[4];
        public fixed float color[3];
        public int flag, borderStyle;
        public float borderWidth;
        public int patternCnt;
        public fixed float pattern[256];
        public float markUpCA;
        public fixed float popUp[4];
        public int popUpOpen;
        public int linkType, highlight, linkPage, viewStyle;
        public fixed float viewParam[4];
        public fixed int viewNull[4];
        public int newWindow, winAppType, fileDataLen, handle;
    }

    public unsafe struct AhOutlineInfo
    {
        public char* title;
        public int viewStyle;
        public fixed float viewParam[4];
        public fixed int viewNull[4];
        public int currentPage;
        public fixed float color[3];
        public int fontType, parentIndex, currentIndex, hasChildren, expand;
    }

    public unsafe struct AhStringObject
    {
        public char** items;
        public int count, cap;
    }

    public unsafe struct AhWaterMarkInfo
    {
        public char* outputPageNo;
        public int blockType, orderType, outputPageType, notInFirst, notInLast;
        public fixed float margin[4];
        public int tiling;
        public float tileWidth, tileHeight;
        public int scale;
        public float transparence;
        public int view, print;
    }

    public unsafe struct AhToolException
    {
        public int code;
        public char* message;
    }

    /// <summary>Named only by Module; the stand-in has no use for it.</summary>
    public struct AhToolNetWrapper
    {
    }

    /// <summary>
    /// Strings in the records are malloc'd UTF-16; the C side frees them with free().
    /// </summary>
    internal static unsafe class Native
    {
        public static string str(char* p)
        {
            return p == null ? "" : new string(p);
        }

        public static void set(ref char* slot, string value)
        {
            NativeMemory.Free(slot);
            slot = null;
            if (value == null)
                return;
            slot = (char*)NativeMemory.Alloc((nuint)(value.Length + 1), sizeof(char));
            fixed (char* v = value)
                Buffer.MemoryCopy(v, slot, value.Length * sizeof(char), value.Length * sizeof(char));
            slot[value.Length] = '\0';
        }
    }
}

/// <summary>The C runtime's FILE, named only by Module.</summary>
public struct _iobuf
{
}
