/*
 * Wraps a native CCalStbManager struct that lives in unmanaged memory and exposes its operations
 * to managed callers: load and save, common settings, nodes, drawing axes, structural members,
 * sections, extra properties and lookups. The wrapper methods share one path. Each String is
 * turned into an unmanaged pointer by StringToIntPtr, and the member adders remap their doubles
 * from Double.MinValue to DBL_MIN. The native method is then called through m_pManager, every
 * string buffer is released with FreeHGlobal, and the native result is returned unchanged. The
 * constructor builds the manager and wraps its root. Dispose or Close tears both down, while the
 * finalizer releases only the native manager.
 */
using System;

unsafe public partial class CCalStbManagerCLI : IDisposable
{
    /// <summary>
    /// Unmanaged block that holds the native manager. It is allocated with AllocHGlobal in the
    /// constructor and owned by this instance. Destructor and Finalizer call Destroy on it, free it
    /// and set this field to null, so a null here means the object has already been torn down.
    /// </summary>
    internal CCalStbManager* m_pManager;
    /// <summary>
    /// Managed wrapper around the root pointer that the constructor obtains from the manager.
    /// GetRoot hands out this same instance on every call, and only the disposing path (Destructor)
    /// disposes it and clears it.
    /// </summary>
    internal CCalStbRootCLI m_hRootCLI;

    /// <summary>
    /// Returns DBL_MIN when d is exactly Double.MinValue and returns d unchanged otherwise. For
    /// example, NormalizeMinValue(Double.MinValue) gives 2.2250738585072014e-308, while
    /// NormalizeMinValue(-1e308) and NormalizeMinValue(0) return their input, because only an exact
    /// match is replaced. AddGirder uses this for dRotate, and the other member adders write the
    /// same test inline.
    /// </summary>
    public static double NormalizeMinValue(double d){
        double ret = d;
        if(d == System.Double.MinValue){
            ret = 2.2250738585072014e-308;
        }
        return(ret);
    }
    /// <summary>
    /// A plain == comparison with no tolerance, true only for the exact value that
    /// NormalizeMinValue substitutes. IsDBLMIN(NormalizeMinValue(Double.MinValue)) is true, while
    /// IsDBLMIN(0) and IsDBLMIN(Double.MinValue) are false.
    /// </summary>
    public static bool IsDBLMIN(double d){
        return(d == 2.2250738585072014e-308);
    }
    
    /// <summary>
    /// Allocates raw unmanaged memory of sizeof(CCalStbManager), builds the manager into it, and
    /// then wraps the manager's root. The root wrapper is created only after m_pManager is set,
    /// because GetRoot is reached through that field.
    /// </summary>
    public CCalStbManagerCLI()
    {
        // Stays null until the manager is fully built and stored; it is then filled from the
        // manager itself.
        CCalStbRoot* pRoot = null;

        // AllocHGlobal returns uninitialized memory. The struct assignment inside the try block is
        // what fills it, so the block must not be used for anything before that assignment
        // completes.
        CCalStbManager* pManager = (CCalStbManager*)System.Runtime.InteropServices.Marshal.AllocHGlobal(sizeof(CCalStbManager)).ToPointer();
        // Flips to true only after the assignment completes, so the finally block can tell a
        // construction that threw from one that succeeded.
        bool bCreated = false;
        try
        {
            *pManager = new CCalStbManager(null);
            bCreated = true;
        }
        finally
        {
            // If building the manager threw, the raw block is freed here and the exception keeps
            // propagating out of the constructor. m_pManager is never set in that case, so neither
            // teardown path ever sees the block.
            if (!bCreated)
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(new IntPtr(pManager));
            }
        }
        // The block is stored in the field only after construction succeeded. From here on,
        // Destructor or Finalizer is responsible for its release.
        m_pManager = pManager;

        // The root pointer comes from this manager and this class never frees it separately. The
        // wrapper built from it is disposed in Destructor before the manager is destroyed.
        pRoot = m_pManager->GetRoot();
        m_hRootCLI = new CCalStbRootCLI(pRoot);
    }

    /// <summary>
    /// Full teardown used by Dispose(true). It disposes the root wrapper first, then destroys and
    /// frees the manager. This order means the root wrapper is disposed while the manager it came
    /// from still exists.
    /// </summary>
    private void Destructor()
    {
        // Local copy of the field. The field itself is cleared at the end, so a second Dispose
        // finds null and does nothing.
        CCalStbManager* pMng = m_pManager;

        // Null after an earlier Dispose, so repeated calls skip this step.
        if (m_hRootCLI != null)
        {
            // 一時ルートの解放
            m_hRootCLI.Dispose();
            m_hRootCLI = null;
        }

        if (pMng != null)
        {
            // Destroy is called through a pointer into the block, so it must run before
            // FreeHGlobal releases that block.
            pMng->Destroy();
            System.Runtime.InteropServices.Marshal.FreeHGlobal(new IntPtr(pMng));
            // Once this is cleared, the object must not be used for anything but further Dispose
            // or Close calls, since every wrapper method calls through m_pManager.
            m_pManager = null;
        }
    }

    /// <summary>
    /// Teardown used by Dispose(false) from the finalizer. It releases only the native manager and
    /// leaves m_hRootCLI alone, because during finalization other managed objects may already have
    /// been finalized and must not be touched.
    /// </summary>
    private void Finalizer()
    {
        // Same local-copy-then-clear pattern as Destructor, so the field ends up null once the
        // block is released.
        CCalStbManager* pMng = m_pManager;

        // Skipped if Dispose already ran. SuppressFinalize in Dispose() normally keeps this path
        // from being reached at all after an explicit dispose.
        if (pMng != null)
        {
            pMng->Destroy();
            System.Runtime.InteropServices.Marshal.FreeHGlobal(new IntPtr(pMng));
            m_pManager = null;
        }
    }

    ~CCalStbManagerCLI()
    {
        // Runs only when Dispose() was never called, because Dispose() suppresses finalization. It
        // routes to Finalizer through Dispose(false).
        Dispose(false);
    }

    public void Close() {
        // Identical to Dispose(). Calling it twice, or after Dispose, does nothing further because
        // both fields are already null.
        Dispose();
    }

    /// <summary>
    /// Passes the path to the native LoadAs_Path and returns its bool unchanged. The path buffer is
    /// freed right after the call, so the pointer is valid only while LoadAs_Path runs.
    /// </summary>
    public bool Load(String path)
    {
        IntPtr pStr;
        pStr = StringToIntPtr(path);
        bool ret = m_pManager->LoadAs_Path((char*)pStr.ToPointer());
        System.Runtime.InteropServices.Marshal.FreeHGlobal(pStr);
        return ret;
    }

    /// <summary>
    /// Same conversion as Load, forwarded to the native SaveAs. The bool comes straight from the
    /// native side, and the path buffer is freed once the call returns.
    /// </summary>
    public bool Save(String path)
    {
        IntPtr pStr;
        pStr = StringToIntPtr(path);
        bool ret = m_pManager->SaveAs((char*)pStr.ToPointer());
        System.Runtime.InteropServices.Marshal.FreeHGlobal(pStr);
        return ret;
    }

    /// <summary>
    /// ルートを取得する。
    /// </summary>
    public CCalStbRootCLI GetRoot()
    {
        // Returns the single wrapper created in the constructor rather than a new one per call, so
        // every caller shares it. After Dispose it returns null.
        return m_hRootCLI;
    }

    /// <summary>
    /// Converts all five strings before the native call and frees all five after it. The native
    /// method receives them in the same order as the C# parameters.
    /// </summary>
    public bool SetCommon(String szGlobalId,
        String szProjectName, String szAppName,
        String szConcreteStrength, String szSteelStandardCode){
        IntPtr p_szGlobalId;
        IntPtr p_szProjectName;
        IntPtr p_szAppName;
        IntPtr p_szConcreteStrength;
        IntPtr p_szSteelStandardCode;

        p_szGlobalId = StringToIntPtr(szGlobalId);
        p_szProjectName = StringToIntPtr(szProjectName);
        p_szAppName = StringToIntPtr(szAppName);
        p_szConcreteStrength = StringToIntPtr(szConcreteStrength);
        p_szSteelStandardCode = StringToIntPtr(szSteelStandardCode);
        bool ret = m_pManager->SetCommon((char*)p_szGlobalId.ToPointer(), 
            (char*)p_szProjectName.ToPointer(), 
            (char*)p_szAppName.ToPointer(), 
            (char*)p_szConcreteStrength.ToPointer(), 
            (char*)p_szSteelStandardCode.ToPointer());
        // Each buffer is freed only after SetCommon has returned, whatever the returned bool.
        System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szGlobalId);
        System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szProjectName);
        System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szAppName);
        System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szConcreteStrength);
        System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szSteelStandardCode);
        return ret;
    }

    /// <summary>
    /// Forwards szD and szSD, in that order, and returns the native bool. Both buffers live only
    /// for the duration of the call.
    /// </summary>
    public bool AddReinforcementStrength(String szD,
        String szSD){
        IntPtr p_szD;
        IntPtr p_szSD;
        p_szD = StringToIntPtr(szD);
        p_szSD = StringToIntPtr(szSD);
        bool ret = m_pManager->AddReinforcementStrength((char*)p_szD.ToPointer(),
            (char*)p_szSD.ToPointer());
        System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szD);
        System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szSD);
        return ret;
    }


    /// <summary>
    /// Reads only dXYZ[0], dXYZ[1] and dXYZ[2] as X, Y and Z, so the array needs at least three
    /// elements and any further ones are ignored. Unlike the member adders, the coordinates are not
    /// remapped from Double.MinValue. bAddRefCount and nIdMember are forwarded as given, and the
    /// native int result is returned.
    /// </summary>
    public int AddNode(double[] dXYZ, bool bAddRefCount,  
          String szKind,int nIdMember){
        IntPtr p_szKind;
        p_szKind = StringToIntPtr(szKind);
        int ret = m_pManager->AddNode(dXYZ[0], dXYZ[1], dXYZ[2], bAddRefCount,
            (char*)p_szKind.ToPointer(),
            nIdMember);
        // The kind buffer is released after the native call regardless of the returned value.
        System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szKind);
        return ret;
    }

    /// <summary>
    /// Makes the same native call as the array overload with the coordinates given separately.
    /// AddNode(new[]{1.0, 2.0, 3.0}, ...) and AddNode(1.0, 2.0, 3.0, ...) reach the native side
    /// with identical arguments.
    /// </summary>
    public int AddNode(double dX, double dY, double dZ, bool bAddRefCount,  
          String szKind,int nIdMember){
        IntPtr p_szKind;
        p_szKind = StringToIntPtr(szKind);
        int ret = m_pManager->AddNode(dX, dY, dZ, bAddRefCount,
            (char*)p_szKind.ToPointer(),
            nIdMember);
        System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szKind);
        return ret;
    }

    /// <summary>
    /// Forwards the axis name and two X/Y pairs, start then end, exactly as given. No Z value is
    /// involved, and no Double.MinValue remapping is applied.
    /// </summary>
    public bool AddDrawingAxis(String szName, 
        double dStartX, double dStartY,
        double dEndX, double dEndY){
            IntPtr p_szName;
            p_szName = StringToIntPtr(szName);
            bool ret = m_pManager->AddDrawingAxis((char*)p_szName.ToPointer(),
                dStartX,dStartY,dEndX,dEndY);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szName);
            return ret;
        }

    /// <summary>
    /// All fifteen double parameters are remapped from Double.MinValue to DBL_MIN before the call,
    /// while ints and strings pass through unchanged. The native method also receives a trailing -1
    /// that callers cannot set. The native int result is returned as is.
    /// </summary>
    public int AddColumn(String szName, 
         int nIdNodeBottom, int nIdNodeTop,
         double dRotate, 
         int nIdSection, String szKindStructure, 
         double dOffsetX,  double dOffsetY, 
         double dOffsetBottomX, double dOffsetBottomY, double dOffsetBottomZ, 
         double dOffsetTopX, double dOffsetTopY, double dOffsetTopZ, 
         double dThicknessExStartX, double dThicknessExEndX,
         double dThicknessExStartY, double dThicknessExEndY,
         String szConditionBottom , String szConditionTop,
         double dJointTop, double dJointBottom, 
         String szKindJointTop, String szKindJointBottom){

        IntPtr p_szName;
        IntPtr p_szKindStructure;
        IntPtr p_szConditionBottom;
        IntPtr p_szConditionTop;
        IntPtr p_szKindJointTop;
        IntPtr p_szKindJointBottom;
        // Six strings are converted here and all six are freed after the native call. Adding a
        // string parameter means adding both a conversion and a matching FreeHGlobal.
        p_szName = StringToIntPtr(szName);
        p_szKindStructure = StringToIntPtr(szKindStructure);
        p_szConditionBottom = StringToIntPtr(szConditionBottom);
        p_szConditionTop = StringToIntPtr(szConditionTop);
        p_szKindJointTop = StringToIntPtr(szKindJointTop);
        p_szKindJointBottom = StringToIntPtr(szKindJointBottom);

        // These locals, not the parameters, are what the native call sees. Each holds either the
        // caller's value or DBL_MIN.
        double dDummyJointBottom;
        double dDummyJointTop;
        double dDummyThicknessExEndY;
        double dDummyThicknessExStartY;
        double dDummyThicknessExEndX;
        double dDummyThicknessExStartX;
        double dDummyOffsetTopZ;
        double dDummyOffsetTopY;
        double dDummyOffsetTopX;
        double dDummyOffsetBottomZ;
        double dDummyOffsetBottomY;
        double dDummyOffsetBottomX;
        double dDummyOffsetY;
        double dDummyOffsetX;
        double dDummyRotate;
        // Only an exact Double.MinValue is replaced. dJointBottom = Double.MinValue is sent as
        // 2.2250738585072014e-308, while dJointBottom = 0 or -1e308 is sent unchanged.
        if(dJointBottom == System.Double.MinValue){dDummyJointBottom = 2.2250738585072014e-308;}else{dDummyJointBottom = dJointBottom;}
        if(dJointTop == System.Double.MinValue){dDummyJointTop = 2.2250738585072014e-308;}else{dDummyJointTop = dJointTop;}
        if(dThicknessExEndY == System.Double.MinValue){dDummyThicknessExEndY = 2.2250738585072014e-308;}else{dDummyThicknessExEndY = dThicknessExEndY;}
        if(dThicknessExStartY == System.Double.MinValue){dDummyThicknessExStartY = 2.2250738585072014e-308;}else{dDummyThicknessExStartY = dThicknessExStartY;}
        if(dThicknessExEndX == System.Double.MinValue){dDummyThicknessExEndX = 2.2250738585072014e-308;}else{dDummyThicknessExEndX = dThicknessExEndX;}
        if(dThicknessExStartX == System.Double.MinValue){dDummyThicknessExStartX = 2.2250738585072014e-308;}else{dDummyThicknessExStartX = dThicknessExStartX;}
        if(dOffsetTopZ == System.Double.MinValue){dDummyOffsetTopZ = 2.2250738585072014e-308;}else{dDummyOffsetTopZ = dOffsetTopZ;}
        if(dOffsetTopY == System.Double.MinValue){dDummyOffsetTopY = 2.2250738585072014e-308;}else{dDummyOffsetTopY = dOffsetTopY;}
        if(dOffsetTopX == System.Double.MinValue){dDummyOffsetTopX = 2.2250738585072014e-308;}else{dDummyOffsetTopX = dOffsetTopX;}
        if(dOffsetBottomZ == System.Double.MinValue){dDummyOffsetBottomZ = 2.2250738585072014e-308;}else{dDummyOffsetBottomZ = dOffsetBottomZ;}
        if(dOffsetBottomY == System.Double.MinValue){dDummyOffsetBottomY = 2.2250738585072014e-308;}else{dDummyOffsetBottomY = dOffsetBottomY;}
        if(dOffsetBottomX == System.Double.MinValue){dDummyOffsetBottomX = 2.2250738585072014e-308;}else{dDummyOffsetBottomX = dOffsetBottomX;}
        if(dOffsetY == System.Double.MinValue){dDummyOffsetY = 2.2250738585072014e-308;}else{dDummyOffsetY = dOffsetY;}
        if(dOffsetX == System.Double.MinValue){dDummyOffsetX = 2.2250738585072014e-308;}else{dDummyOffsetX = dOffsetX;}
        if(dRotate == System.Double.MinValue){dDummyRotate = 2.2250738585072014e-308;}else{dDummyRotate = dRotate;}

        // Values go in the same order as the C# parameters: joint top before joint bottom, and
        // condition bottom before condition top. The final -1 is fixed by this wrapper.
        int ret = m_pManager->AddColumn((char*)p_szName.ToPointer(),
            nIdNodeBottom, nIdNodeTop,
            dDummyRotate, 
            nIdSection, (char*)p_szKindStructure.ToPointer(),
            dDummyOffsetX, dDummyOffsetY, 
            dDummyOffsetBottomX, dDummyOffsetBottomY, dDummyOffsetBottomZ,
            dDummyOffsetTopX, dDummyOffsetTopY, dDummyOffsetTopZ, 
            dDummyThicknessExStartX, dDummyThicknessExEndX,
            dDummyThicknessExStartY, dDummyThicknessExEndY,
            (char*)p_szConditionBottom.ToPointer(), (char*)p_szConditionTop.ToPointer(), 
            dDummyJointTop, dDummyJointBottom,
            (char*)p_szKindJointTop.ToPointer(), (char*)p_szKindJointBottom.ToPointer(),
            -1);
            // The six buffers are freed only after the native call returns, so their pointers stay
            // valid throughout it.
            System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szName);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szKindStructure);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szConditionBottom);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szConditionTop);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szKindJointTop);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szKindJointBottom);
            return(ret);
    }

    /// <summary>
    /// Same conversion, remapping of fifteen doubles and trailing -1 as AddColumn, but forwarded to
    /// the native AddPost. The two methods share no code, so a change to one has to be copied into
    /// the other by hand.
    /// </summary>
    public int AddPost(String szName, 
         int nIdNodeBottom, int nIdNodeTop,
         double dRotate, 
         int nIdSection, String szKindStructure, 
         double dOffsetX, double dOffsetY, 
         double dOffsetBottomX, double dOffsetBottomY, double dOffsetBottomZ, 
         double dOffsetTopX, double dOffsetTopY, double dOffsetTopZ, 
         double dThicknessExStartX, double dThicknessExEndX,
         double dThicknessExStartY, double dThicknessExEndY,
         String szConditionBottom , String szConditionTop,
         double dJointTop, double dJointBottom, 
         String szKindJointTop, String szKindJointBottom){

        IntPtr p_szName;
        IntPtr p_szKindStructure;
        IntPtr p_szConditionBottom;
        IntPtr p_szConditionTop;
        IntPtr p_szKindJointTop;
        IntPtr p_szKindJointBottom;
        // The same six strings as AddColumn, converted in the same order, each freed after the
        // call.
        p_szName = StringToIntPtr(szName);
        p_szKindStructure = StringToIntPtr(szKindStructure);
        p_szConditionBottom = StringToIntPtr(szConditionBottom);
        p_szConditionTop = StringToIntPtr(szConditionTop);
        p_szKindJointTop = StringToIntPtr(szKindJointTop);
        p_szKindJointBottom = StringToIntPtr(szKindJointBottom);

        double dDummyJointBottom;
        double dDummyJointTop;
        double dDummyThicknessExEndY;
        double dDummyThicknessExStartY;
        double dDummyThicknessExEndX;
        double dDummyThicknessExStartX;
        double dDummyOffsetTopZ;
        double dDummyOffsetTopY;
        double dDummyOffsetTopX;
        double dDummyOffsetBottomZ;
        double dDummyOffsetBottomY;
        double dDummyOffsetBottomX;
        double dDummyOffsetY;
        double dDummyOffsetX;
        double dDummyRotate;
        // Each line keeps the value unless it is exactly Double.MinValue. For example, dRotate =
        // 90 stays 90, while dRotate = Double.MinValue becomes DBL_MIN.
        if(dJointBottom == System.Double.MinValue){dDummyJointBottom = 2.2250738585072014e-308;}else{dDummyJointBottom = dJointBottom;}
        if(dJointTop == System.Double.MinValue){dDummyJointTop = 2.2250738585072014e-308;}else{dDummyJointTop = dJointTop;}
        if(dThicknessExEndY == System.Double.MinValue){dDummyThicknessExEndY = 2.2250738585072014e-308;}else{dDummyThicknessExEndY = dThicknessExEndY;}
        if(dThicknessExStartY == System.Double.MinValue){dDummyThicknessExStartY = 2.2250738585072014e-308;}else{dDummyThicknessExStartY = dThicknessExStartY;}
        if(dThicknessExEndX == System.Double.MinValue){dDummyThicknessExEndX = 2.2250738585072014e-308;}else{dDummyThicknessExEndX = dThicknessExEndX;}
        if(dThicknessExStartX == System.Double.MinValue){dDummyThicknessExStartX = 2.2250738585072014e-308;}else{dDummyThicknessExStartX = dThicknessExStartX;}
        if(dOffsetTopZ == System.Double.MinValue){dDummyOffsetTopZ = 2.2250738585072014e-308;}else{dDummyOffsetTopZ = dOffsetTopZ;}
        if(dOffsetTopY == System.Double.MinValue){dDummyOffsetTopY = 2.2250738585072014e-308;}else{dDummyOffsetTopY = dOffsetTopY;}
        if(dOffsetTopX == System.Double.MinValue){dDummyOffsetTopX = 2.2250738585072014e-308;}else{dDummyOffsetTopX = dOffsetTopX;}
        if(dOffsetBottomZ == System.Double.MinValue){dDummyOffsetBottomZ = 2.2250738585072014e-308;}else{dDummyOffsetBottomZ = dOffsetBottomZ;}
        if(dOffsetBottomY == System.Double.MinValue){dDummyOffsetBottomY = 2.2250738585072014e-308;}else{dDummyOffsetBottomY = dOffsetBottomY;}
        if(dOffsetBottomX == System.Double.MinValue){dDummyOffsetBottomX = 2.2250738585072014e-308;}else{dDummyOffsetBottomX = dOffsetBottomX;}
        if(dOffsetY == System.Double.MinValue){dDummyOffsetY = 2.2250738585072014e-308;}else{dDummyOffsetY = dOffsetY;}
        if(dOffsetX == System.Double.MinValue){dDummyOffsetX = 2.2250738585072014e-308;}else{dDummyOffsetX = dOffsetX;}
        if(dRotate == System.Double.MinValue){dDummyRotate = 2.2250738585072014e-308;}else{dDummyRotate = dRotate;}

        // Arguments follow the C# parameter order, with the remapped copies in place of the
        // doubles, plus the fixed trailing -1.
        int ret = m_pManager->AddPost((char*)p_szName.ToPointer(),
            nIdNodeBottom, nIdNodeTop,
            dDummyRotate,
            nIdSection, (char*)p_szKindStructure.ToPointer(),
            dDummyOffsetX, dDummyOffsetY, 
            dDummyOffsetBottomX, dDummyOffsetBottomY, dDummyOffsetBottomZ,
            dDummyOffsetTopX, dDummyOffsetTopY, dDummyOffsetTopZ, 
            dDummyThicknessExStartX, dDummyThicknessExEndX,
            dDummyThicknessExStartY, dDummyThicknessExEndY,
            (char*)p_szConditionBottom.ToPointer(), (char*)p_szConditionTop.ToPointer(), 
            dDummyJointTop, dDummyJointBottom,
            (char*)p_szKindJointTop.ToPointer(), (char*)p_szKindJointBottom.ToPointer(),
            -1);
        // All six buffers are released here whatever the native result.
        System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szName);
        System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szKindStructure);
        System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szConditionBottom);
        System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szConditionTop);
        System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szKindJointTop);
        System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szKindJointBottom);
        return(ret);
    }


    /// <summary>
    /// Converts twelve strings, remaps every double parameter from Double.MinValue to DBL_MIN, and
    /// calls the native AddGirder. Besides the caller's values, the native call receives
    /// int.MinValue twice and a -1, all fixed by this wrapper. bIsFoundation and the node and
    /// section ids pass through unchanged.
    /// </summary>
    public int AddGirder(String szName,
                                     int nIdNodeStart, int  nIdNodeEnd,
                                     double dRotate, 
                                     int nIdSection, String szKindStructure, 
                                     bool bIsFoundation,
                                     double dOffset, double dLevel, 
                                     double dOffsetStartX , double dOffsetStartY, double dOffsetStartZ, 
                                     double dOffsetEndX, double dOffsetEndY, double dOffsetEndZ, 
                                     double dThicknessExTop, double dThicknessExBottom,
                                     double dThicknessExRight, double dThicknessExLeft,
                                     String szConditionStart, String szConditionEnd,
                                     double dHaunchStart, 
                                     double dHaunchEnd, double dJointStart, 
                                     double dJointEnd, String szKindHaunchStart,
                                     String szKindHaunchEnd, String szTypeHaunchH,
                                     String szTypeHaunchV, String szKindJointStart, 
                                     String szKindJointEnd, 
                                     String szSectionIOStart, String szSectionIOEnd,
                                     double dStudD, double dStudLen,
                                     double dStudHashi, double dStudPit, int nStudCol)
    {
        // Underscore-prefixed locals hold the values actually sent. Each is either the matching
        // parameter or DBL_MIN.
        double _dStudPit;
        double _dStudHashi;
        double _dStudLen;
        double _dStudD;
        double _dJointEnd;
        double _dJointStart;
        double _dHaunchEnd;
        double _dHaunchStart;
        double _dThicknessExLeft;
        double _dThicknessExRight;
        double _dThicknessExBottom;
        double _dThicknessExTop;
        double _dOffsetEndZ;
        double _dOffsetEndY;
        double _dOffsetEndX;
        double _dOffsetStartZ;
        double _dOffsetStartY;
        double _dOffsetStartX;
        double _dLevel;
        double _dOffset;

        IntPtr p_szName;
        IntPtr p_szKindStructure;
        IntPtr p_szConditionStart;
        IntPtr p_szConditionEnd;
        IntPtr p_szKindHaunchStart;
        IntPtr p_szKindHaunchEnd;
        IntPtr p_szTypeHaunchH;
        IntPtr p_szTypeHaunchV;
        IntPtr p_szKindJointStart;
        IntPtr p_szKindJointEnd;
        IntPtr p_szSectionIOStart;
        IntPtr p_szSectionIOEnd;
        // Twelve strings are converted here. The twelve FreeHGlobal calls after the native call
        // must stay matched to them one for one.
        p_szName = StringToIntPtr(szName);
        p_szKindStructure = StringToIntPtr(szKindStructure);
        p_szConditionStart = StringToIntPtr(szConditionStart);
        p_szConditionEnd = StringToIntPtr(szConditionEnd);
        p_szKindHaunchStart = StringToIntPtr(szKindHaunchStart);
        p_szKindHaunchEnd = StringToIntPtr(szKindHaunchEnd);
        p_szTypeHaunchH = StringToIntPtr(szTypeHaunchH);
        p_szTypeHaunchV = StringToIntPtr(szTypeHaunchV);
        p_szKindJointStart = StringToIntPtr(szKindJointStart);
        p_szKindJointEnd = StringToIntPtr(szKindJointEnd);
        p_szSectionIOStart = StringToIntPtr(szSectionIOStart);
        p_szSectionIOEnd = StringToIntPtr(szSectionIOEnd);
        // Twenty values are remapped here from Double.MinValue to DBL_MIN, the stud values
        // included; dRotate is remapped in the call below. nStudCol is an int and is forwarded as given.
        if(dStudPit == System.Double.MinValue){_dStudPit = 2.2250738585072014e-308;}else{ _dStudPit = dStudPit;}
        if(dStudHashi == System.Double.MinValue){_dStudHashi = 2.2250738585072014e-308;}else{ _dStudHashi = dStudHashi;}
        if(dStudLen == System.Double.MinValue){_dStudLen = 2.2250738585072014e-308;}else{ _dStudLen = dStudLen;}
        if(dStudD == System.Double.MinValue){_dStudD = 2.2250738585072014e-308;}else{ _dStudD = dStudD;}
        if(dJointEnd == System.Double.MinValue){_dJointEnd = 2.2250738585072014e-308;}else{ _dJointEnd = dJointEnd;}
        if(dJointStart == System.Double.MinValue){_dJointStart = 2.2250738585072014e-308;}else{ _dJointStart = dJointStart;}
        if(dHaunchEnd == System.Double.MinValue){_dHaunchEnd = 2.2250738585072014e-308;}else{ _dHaunchEnd = dHaunchEnd;}
        if(dHaunchStart == System.Double.MinValue){_dHaunchStart = 2.2250738585072014e-308;}else{ _dHaunchStart = dHaunchStart;}
        if(dThicknessExLeft == System.Double.MinValue){_dThicknessExLeft = 2.2250738585072014e-308;}else{ _dThicknessExLeft = dThicknessExLeft;}
        if(dThicknessExRight == System.Double.MinValue){_dThicknessExRight = 2.2250738585072014e-308;}else{ _dThicknessExRight = dThicknessExRight;}
        if(dThicknessExBottom == System.Double.MinValue){_dThicknessExBottom = 2.2250738585072014e-308;}else{ _dThicknessExBottom = dThicknessExBottom;}
        if(dThicknessExTop == System.Double.MinValue){_dThicknessExTop = 2.2250738585072014e-308;}else{ _dThicknessExTop = dThicknessExTop;}
        if(dOffsetEndZ == System.Double.MinValue){_dOffsetEndZ = 2.2250738585072014e-308;}else{ _dOffsetEndZ = dOffsetEndZ;}
        if(dOffsetEndY == System.Double.MinValue){_dOffsetEndY = 2.2250738585072014e-308;}else{ _dOffsetEndY = dOffsetEndY;}
        if(dOffsetEndX == System.Double.MinValue){_dOffsetEndX = 2.2250738585072014e-308;}else{ _dOffsetEndX = dOffsetEndX;}
        if(dOffsetStartZ == System.Double.MinValue){_dOffsetStartZ = 2.2250738585072014e-308;}else{ _dOffsetStartZ = dOffsetStartZ;}
        if(dOffsetStartY == System.Double.MinValue){_dOffsetStartY = 2.2250738585072014e-308;}else{ _dOffsetStartY = dOffsetStartY;}
        if(dOffsetStartX == System.Double.MinValue){_dOffsetStartX = 2.2250738585072014e-308;}else{ _dOffsetStartX = dOffsetStartX;}
        if(dLevel == System.Double.MinValue){_dLevel = 2.2250738585072014e-308;}else{ _dLevel = dLevel;}
        if(dOffset == System.Double.MinValue){_dOffset = 2.2250738585072014e-308;}else{ _dOffset = dOffset;}

        // NormalizeMinValue(dRotate) yields the same value the if/else lines produce. For example,
        // Double.MinValue becomes DBL_MIN and 45 stays 45. The two int.MinValue values and the -1
        // after the section strings come from this wrapper, not from the caller.
        int ret = m_pManager->AddGirder(
         (char*)p_szName.ToPointer(),
         nIdNodeStart, nIdNodeEnd,
         NormalizeMinValue(dRotate),
         nIdSection, 
         (char*)p_szKindStructure.ToPointer(),
         bIsFoundation,
         _dOffset, 
         _dLevel, 
         _dOffsetStartX, _dOffsetStartY, _dOffsetStartZ, 
         _dOffsetEndX, _dOffsetEndY, _dOffsetEndZ, 
         _dThicknessExTop, _dThicknessExBottom,
         _dThicknessExRight, _dThicknessExLeft,
         (char*)p_szConditionStart.ToPointer(), 
         (char*)p_szConditionEnd.ToPointer(),
         _dHaunchStart ,
         _dHaunchEnd, 
         _dJointStart,
         _dJointEnd, 
         (char*)p_szKindHaunchStart.ToPointer(),
         (char*)p_szKindHaunchEnd.ToPointer(), 
         (char*)p_szTypeHaunchH.ToPointer(),
         (char*)p_szTypeHaunchV.ToPointer(),
         (char*)p_szKindJointStart.ToPointer(), 
         (char*)p_szKindJointEnd.ToPointer(), 
         (char*)p_szSectionIOStart.ToPointer(), 
         (char*)p_szSectionIOEnd.ToPointer(),
         int.MinValue, int.MinValue, 
         -1,
         _dStudD,
         _dStudLen, 
         _dStudHashi, 
         _dStudPit, 
         nStudCol);

        // All twelve buffers are released after the call regardless of the returned value, so
        // every call leaves no string allocations of its own behind.
        System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szName);
        System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szKindStructure);
        System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szConditionStart);
        System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szConditionEnd);
        System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szKindHaunchStart);
        System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szKindHaunchEnd);
        System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szTypeHaunchH);
        System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szTypeHaunchV);
        System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szKindJointStart);
        System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szKindJointEnd);
        System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szSectionIOStart);
        System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szSectionIOEnd);
        return (ret);
    }

    /// <summary>
    /// Same parameter list, string handling and remapping as AddGirder, forwarded to the native
    /// AddBeam with the same fixed int.MinValue, int.MinValue and -1. The only difference here is
    /// that dRotate uses the inline if/else instead of NormalizeMinValue, which gives the same
    /// value.
    /// </summary>
    public int AddBeam(String szName, 
                                    int nIdNodeStart, int nIdNodeEnd,
                                    double dRotate, 
                                    int nIdSection, String szKindStructure, 
                                    bool bIsFoundation,
                                    double dOffset, double dLevel, 
                                    double dOffsetStartX, double dOffsetStartY, double dOffsetStartZ, 
                                    double dOffsetEndX, double dOffsetEndY, double dOffsetEndZ, 
                                    double dThicknessExTop, double dThicknessExBottom, 
                                    double dThicknessExRight, double dThicknessExLeft,
                                    String szConditionStart, String szConditionEnd, 
                                    double dHaunchStart, 
                                    double dHaunchEnd, double dJointStart, 
                                    double dJointEnd, String szKindHaunchStart,
                                    String szKindHaunchEnd, String szTypeHaunchH,
                                    String szTypeHaunchV, String szKindJointStart,
                                    String szKindJointEnd, 
                                    String szSectionIOStart, String szSectionIOEnd,
                                    double dStudD, double dStudLen,
                                    double dStudHashi, double dStudPit, int nStudCol)
    {
        // The d_ locals hold the values actually sent. Each is either the matching parameter or
        // DBL_MIN.
        double d_dStudPit;
        double d_dStudHashi;
        double d_dStudLen;
        double d_dStudD;
        double d_dJointEnd;
        double d_dJointStart;
        double d_dHaunchEnd;
        double d_dHaunchStart;
        double d_dThicknessExLeft;
        double d_dThicknessExRight;
        double d_dThicknessExBottom;
        double d_dThicknessExTop;
        double d_dOffsetEndZ;
        double d_dOffsetEndY;
        double d_dOffsetEndX;
        double d_dOffsetStartZ;
        double d_dOffsetStartY;
        double d_dOffsetStartX;
        double d_dLevel;
        double d_dOffset;
        double d_dRotate;

        IntPtr p_szName;
        IntPtr p_szKindStructure;
        IntPtr p_szConditionStart;
        IntPtr p_szConditionEnd;
        IntPtr p_szKindHaunchStart;
        IntPtr p_szKindHaunchEnd;
        IntPtr p_szTypeHaunchH;
        IntPtr p_szTypeHaunchV;
        IntPtr p_szKindJointStart;
        IntPtr p_szKindJointEnd;
        IntPtr p_szSectionIOStart;
        IntPtr p_szSectionIOEnd;
        // Twelve conversions here, each matched by a FreeHGlobal after the native call.
        p_szName = StringToIntPtr(szName);
        p_szKindStructure = StringToIntPtr(szKindStructure);
        p_szConditionStart = StringToIntPtr(szConditionStart);
        p_szConditionEnd = StringToIntPtr(szConditionEnd);
        p_szKindHaunchStart = StringToIntPtr(szKindHaunchStart);
        p_szKindHaunchEnd = StringToIntPtr(szKindHaunchEnd);
        p_szTypeHaunchH = StringToIntPtr(szTypeHaunchH);
        p_szTypeHaunchV = StringToIntPtr(szTypeHaunchV);
        p_szKindJointStart = StringToIntPtr(szKindJointStart);
        p_szKindJointEnd = StringToIntPtr(szKindJointEnd);
        p_szSectionIOStart = StringToIntPtr(szSectionIOStart);
        p_szSectionIOEnd = StringToIntPtr(szSectionIOEnd);
        // Twenty-one values are remapped here from Double.MinValue to DBL_MIN, dRotate among
        // them.
        if(dStudPit == System.Double.MinValue){d_dStudPit = 2.2250738585072014e-308;}else{ d_dStudPit = dStudPit;}
        if(dStudHashi == System.Double.MinValue){d_dStudHashi = 2.2250738585072014e-308;}else{ d_dStudHashi = dStudHashi;}
        if(dStudLen == System.Double.MinValue){d_dStudLen = 2.2250738585072014e-308;}else{ d_dStudLen = dStudLen;}
        if(dStudD == System.Double.MinValue){d_dStudD = 2.2250738585072014e-308;}else{ d_dStudD = dStudD;}
        if(dJointEnd == System.Double.MinValue){d_dJointEnd = 2.2250738585072014e-308;}else{ d_dJointEnd = dJointEnd;}
        if(dJointStart == System.Double.MinValue){d_dJointStart = 2.2250738585072014e-308;}else{ d_dJointStart = dJointStart;}
        if(dHaunchEnd == System.Double.MinValue){d_dHaunchEnd = 2.2250738585072014e-308;}else{ d_dHaunchEnd = dHaunchEnd;}
        if(dHaunchStart == System.Double.MinValue){d_dHaunchStart = 2.2250738585072014e-308;}else{ d_dHaunchStart = dHaunchStart;}
        if(dThicknessExLeft == System.Double.MinValue){d_dThicknessExLeft = 2.2250738585072014e-308;}else{ d_dThicknessExLeft = dThicknessExLeft;}
        if(dThicknessExRight == System.Double.MinValue){d_dThicknessExRight = 2.2250738585072014e-308;}else{ d_dThicknessExRight = dThicknessExRight;}
        if(dThicknessExBottom == System.Double.MinValue){d_dThicknessExBottom = 2.2250738585072014e-308;}else{ d_dThicknessExBottom = dThicknessExBottom;}
        if(dThicknessExTop == System.Double.MinValue){d_dThicknessExTop = 2.2250738585072014e-308;}else{ d_dThicknessExTop = dThicknessExTop;}
        if(dOffsetEndZ == System.Double.MinValue){d_dOffsetEndZ = 2.2250738585072014e-308;}else{ d_dOffsetEndZ = dOffsetEndZ;}
        if(dOffsetEndY == System.Double.MinValue){d_dOffsetEndY = 2.2250738585072014e-308;}else{ d_dOffsetEndY = dOffsetEndY;}
        if(dOffsetEndX == System.Double.MinValue){d_dOffsetEndX = 2.2250738585072014e-308;}else{ d_dOffsetEndX = dOffsetEndX;}
        if(dOffsetStartZ == System.Double.MinValue){d_dOffsetStartZ = 2.2250738585072014e-308;}else{ d_dOffsetStartZ = dOffsetStartZ;}
        if(dOffsetStartY == System.Double.MinValue){d_dOffsetStartY = 2.2250738585072014e-308;}else{ d_dOffsetStartY = dOffsetStartY;}
        if(dOffsetStartX == System.Double.MinValue){d_dOffsetStartX = 2.2250738585072014e-308;}else{ d_dOffsetStartX = dOffsetStartX;}
        if(dLevel == System.Double.MinValue){d_dLevel = 2.2250738585072014e-308;}else{ d_dLevel = dLevel;}
        if(dOffset == System.Double.MinValue){d_dOffset = 2.2250738585072014e-308;}else{ d_dOffset = dOffset;}
        // dRotate = Double.MinValue becomes DBL_MIN here, exactly as NormalizeMinValue would
        // return.
        if(dRotate == System.Double.MinValue){d_dRotate = 2.2250738585072014e-308;}else{d_dRotate =  dRotate;}

        // Arguments follow the C# parameter order, with the d_ copies in place of the doubles. The
        // thickness values go top, bottom, right, left, as in the signature.
        int ret = m_pManager->AddBeam (
         (char*)p_szName.ToPointer(), 
         nIdNodeStart, nIdNodeEnd,
         d_dRotate,
         nIdSection, 
         (char*)p_szKindStructure.ToPointer(), 
         bIsFoundation,
         d_dOffset, 
         d_dLevel, 
         d_dOffsetStartX, d_dOffsetStartY, d_dOffsetStartZ, 
         d_dOffsetEndX, d_dOffsetEndY, d_dOffsetEndZ, 
         d_dThicknessExTop, d_dThicknessExBottom, 
         d_dThicknessExRight, d_dThicknessExLeft,
         (char*)p_szConditionStart.ToPointer(), 
         (char*)p_szConditionEnd.ToPointer(),
         d_dHaunchStart , 
         d_dHaunchEnd,
         d_dJointStart,
         d_dJointEnd,
         (char*)p_szKindHaunchStart.ToPointer(),
         (char*)p_szKindHaunchEnd.ToPointer(),
         (char*)p_szTypeHaunchH.ToPointer(),
         (char*)p_szTypeHaunchV.ToPointer(),
         (char*)p_szKindJointStart.ToPointer(), 
         (char*)p_szKindJointEnd.ToPointer(),
         (char*)p_szSectionIOStart.ToPointer(), 
         (char*)p_szSectionIOEnd.ToPointer(),
         int.MinValue, int.MinValue,
         -1,
         d_dStudD,
         d_dStudLen,
         d_dStudHashi,
         d_dStudPit, 
         nStudCol);

         // The twelve buffers are released here regardless of the native result.
         System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szName);
        System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szKindStructure);
        System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szConditionStart);
        System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szConditionEnd);
        System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szKindHaunchStart);
        System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szKindHaunchEnd);
        System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szTypeHaunchH);
        System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szTypeHaunchV);
        System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szKindJointStart);
        System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szKindJointEnd);
        System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szSectionIOStart);
        System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szSectionIOEnd);
        return(ret);
    }

    /// <summary>
    /// AddBraceを返す。 
    /// </summary>
    public int AddBrace(String szName,
                        int nIdNodeStart, int nIdNodeEnd,
                        double hdRotate,
                        int nIdSection, String szKindStructure, String szConditionStart, 
                        String szConditionEnd, String szFutureBrace,
                        double dJointStart, double dJointEnd,
                        String szKindJointStart, String szKindJointEnd,
                        double dOffsetStartX , double dOffsetStartY, double dOffsetStartZ,
                        double dOffsetEndX, double dOffsetEndY, double dOffsetEndZ)
    {
        // Converts seven strings and remaps all nine double parameters (rotate, both joints and
        // both offset triples) from Double.MinValue to DBL_MIN. Unlike the column and girder
        // wrappers, no fixed extra arguments are appended. The native int result is returned
        // unchanged.
        double d_dOffsetEndZ;
        double d_dOffsetEndY;
        double d_dOffsetEndX;
        double d_dOffsetStartZ;
        double d_dOffsetStartY;
        double d_dOffsetStartX;
        double d_dJointEnd;
        double d_dJointStart;
        double d_dRotate;
        IntPtr p_szName;
        IntPtr p_szKindStructure;
        IntPtr p_szConditionStart;
        IntPtr p_szConditionEnd;
        IntPtr p_szFutureBrace;
        IntPtr p_szKindJointStart;
        IntPtr p_szKindJointEnd;
        p_szName = StringToIntPtr(szName);
        p_szKindStructure = StringToIntPtr(szKindStructure);
        p_szConditionStart = StringToIntPtr(szConditionStart);
        p_szConditionEnd = StringToIntPtr(szConditionEnd);
        // szFutureBrace is converted like the other strings. It is passed between the end
        // condition and the start joint.
        p_szFutureBrace = StringToIntPtr(szFutureBrace);
        p_szKindJointStart = StringToIntPtr(szKindJointStart);
        p_szKindJointEnd = StringToIntPtr(szKindJointEnd);

        // For example, dOffsetEndZ = Double.MinValue is sent as DBL_MIN, while dOffsetEndZ = -250
        // is sent as -250.
        if(dOffsetEndZ == System.Double.MinValue){d_dOffsetEndZ = 2.2250738585072014e-308;}else{ d_dOffsetEndZ = dOffsetEndZ;}
        if(dOffsetEndY == System.Double.MinValue){d_dOffsetEndY = 2.2250738585072014e-308;}else{ d_dOffsetEndY = dOffsetEndY;}
        if(dOffsetEndX == System.Double.MinValue){d_dOffsetEndX = 2.2250738585072014e-308;}else{ d_dOffsetEndX = dOffsetEndX;}
        if(dOffsetStartZ == System.Double.MinValue){d_dOffsetStartZ = 2.2250738585072014e-308;}else{ d_dOffsetStartZ = dOffsetStartZ;}
        if(dOffsetStartY == System.Double.MinValue){d_dOffsetStartY = 2.2250738585072014e-308;}else{ d_dOffsetStartY = dOffsetStartY;}
        if(dOffsetStartX == System.Double.MinValue){d_dOffsetStartX = 2.2250738585072014e-308;}else{ d_dOffsetStartX = dOffsetStartX;}
        if(dJointEnd == System.Double.MinValue){d_dJointEnd = 2.2250738585072014e-308;}else{ d_dJointEnd = dJointEnd;}
        if(dJointStart == System.Double.MinValue){d_dJointStart = 2.2250738585072014e-308;}else{ d_dJointStart = dJointStart;}
        // The parameter is named hdRotate here but is handled like dRotate in the other member
        // adders.
        if(hdRotate == System.Double.MinValue){d_dRotate = 2.2250738585072014e-308;}else{d_dRotate =  hdRotate;}
        
        int ret;
        // Offsets go start X, Y, Z and then end X, Y, Z, matching the C# parameter order even
        // though they were remapped in reverse order.
        ret = m_pManager->AddBrace(
            (char*)p_szName.ToPointer(), 
            nIdNodeStart, nIdNodeEnd, 
            d_dRotate, 
            nIdSection, 
            (char*)p_szKindStructure.ToPointer(),
            (char*)p_szConditionStart.ToPointer(), 
            (char*)p_szConditionEnd.ToPointer(), 
            (char*)p_szFutureBrace.ToPointer(),
            d_dJointStart,
            d_dJointEnd,
            (char*)p_szKindJointStart.ToPointer(),
            (char*)p_szKindJointEnd.ToPointer(),
            d_dOffsetStartX, 
            d_dOffsetStartY, 
            d_dOffsetStartZ,
            d_dOffsetEndX, 
            d_dOffsetEndY, 
            d_dOffsetEndZ);
            // The seven buffers are freed after the call, whatever it returned.
            System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szName);
               System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szKindStructure);
               System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szConditionStart);
               System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szConditionEnd);
               System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szFutureBrace);
               System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szKindJointStart);
               System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szKindJointEnd);
               return(ret);
    }

    /// <summary>
    /// Like every section adder in this class, it forwards its doubles unchanged, with no
    /// Double.MinValue remapping. Only the name and type strings are converted, and then freed
    /// after the call.
    /// </summary>
    public bool AddSecRollH(String szName, String szType, double dA,
        double dB, double dT1, double dT2, double dR){
        IntPtr p_szName;
        IntPtr p_szType;
        p_szName = StringToIntPtr(szName);
        p_szType = StringToIntPtr(szType);
            
        bool ret;
        ret = m_pManager->AddSecRollH((char*)p_szName.ToPointer(), 
            (char*)p_szType.ToPointer(),
            dA, dB, dT1, dT2, dR);
        System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szName);
        System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szType);
        return(ret);
    }

    /// <summary>
    /// Takes no type string, unlike AddSecRollH. The four dimensions are forwarded as given and the
    /// native bool is returned.
    /// </summary>
    public bool AddSecBuildH(String szName, 
        double dA, double dB, double dT1, double dT2){
            IntPtr p_szName;
            p_szName = StringToIntPtr(szName);
            bool ret = m_pManager->AddSecBuildH((char*)p_szName.ToPointer(),
                dA, dB, dT1, dT2);
           System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szName);
           return(ret); 
    }

    /// <summary>
    /// Name and type strings plus four dimensions, forwarded in parameter order. Both buffers are
    /// freed once the native call returns.
    /// </summary>
    public bool AddSecRollBox(String szName,
        String szType, double dA, double dB, double dT,
        double dR){
            IntPtr p_szName;
            IntPtr p_szType;
            p_szName = StringToIntPtr(szName);
            p_szType = StringToIntPtr(szType);
            bool ret = m_pManager->AddSecRollBox(
                (char*)p_szName.ToPointer(), 
                (char*)p_szType.ToPointer(),
                dA, dB, dT, dR);
           System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szName);
           System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szType);
           return(ret);
        }
    /// <summary>
    /// Name only, with four dimensions forwarded as given. No validation of the numbers happens in
    /// this wrapper.
    /// </summary>
    public bool AddSecBuildBox(String szName, 
        double dA, double dB, double dT1, double dT2){
            IntPtr p_szName;
            p_szName = StringToIntPtr(szName);
            bool ret = m_pManager->AddSecBuildBox((char*)p_szName.ToPointer(),
                dA, dB, dT1, dT2);
               System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szName);
               return(ret);
    }

    /// <summary>
    /// Name plus dD and dT. No checks are made here, so zero or negative values reach the native
    /// side as they are.
    /// </summary>
    public bool AddSecPipe(String szName, double dD, 
        double dT){
        IntPtr p_szName;
        p_szName = StringToIntPtr(szName);
        bool ret = m_pManager->AddSecPipe((char*)p_szName.ToPointer(), dD, dT);
           System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szName);
           return(ret);
    }


    /// <summary>
    /// Name and type strings plus five numbers in parameter order. Apart from the method called,
    /// this matches AddSecRollH.
    /// </summary>
    public bool AddSecRollT(String szName, 
        String szType, double dA, double dB, 
        double dT1, double dT2, double dR){
            IntPtr p_szName;
            IntPtr p_szType;
            p_szName = StringToIntPtr(szName);
            p_szType = StringToIntPtr(szType);
            bool ret = m_pManager->AddSecRollT(
                (char*)p_szName.ToPointer(), 
                (char*)p_szType.ToPointer(),
                dA, dB, dT1, dT2, dR);
           System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szName);
           System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szType);
           return(ret);
        }

    /// <summary>
    /// nSide is forwarded as an int without any range check, after the seven dimensions.
    /// </summary>
    public bool AddSecRollC(String szName, 
         String szType, double dA, double dB, 
        double dT1, double dT2, double dR1, double dR2, int nSide){
            IntPtr p_szName;
            IntPtr p_szType;
            p_szName = StringToIntPtr(szName);
            p_szType = StringToIntPtr(szType);
            bool ret = m_pManager->AddSecRollC(
                (char*)p_szName.ToPointer(), 
                (char*)p_szType.ToPointer(),
                dA, dB, dT1, dT2, dR1, dR2, nSide);
          System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szName);
          System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szType);
          return(ret);
        }

    /// <summary>
    /// Same argument shape as AddSecRollC, forwarded to the native AddSecRollL.
    /// </summary>
    public bool AddSecRollL(String szName, String szType,
         double dA, double dB,  double dT1, double dT2,
         double dR1, double dR2, int nSide){
            IntPtr p_szName;
            IntPtr p_szType;
            p_szName = StringToIntPtr(szName);
            p_szType = StringToIntPtr(szType);
            bool ret = m_pManager->AddSecRollL(
                (char*)p_szName.ToPointer(), 
                (char*)p_szType.ToPointer(),
                dA, dB, dT1, dT2, dR1, dR2, nSide);
          System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szName);
          System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szType);
          return(ret);
        }

    /// <summary>
    /// Four dimensions and nSide after the name and type strings, all forwarded unchanged.
    /// </summary>
    public bool AddSecRollLipC(String szName, String szType,
        double dH, double dA, double dC, double dT, int nSide){
            IntPtr p_szName;
            IntPtr p_szType;
            p_szName = StringToIntPtr(szName);
            p_szType = StringToIntPtr(szType);
            bool ret = m_pManager->AddSecRollLipC(
                (char*)p_szName.ToPointer(), 
                (char*)p_szType.ToPointer(),
                dH, dA, dC, dT, nSide);
          System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szName);
          System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szType);
          return(ret);
        }

    /// <summary>
    /// Name plus two dimensions. Only the name needs conversion and release.
    /// </summary>
    public bool AddSecRollFB(String szName,
         double dB, double dT){
             IntPtr p_szName;
             p_szName = StringToIntPtr(szName);
             bool ret = m_pManager->AddSecRollFB((char*)p_szName.ToPointer(), dB, dT);
          System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szName);
          return(ret);
         }

    /// <summary>
    /// The smallest section adder: one name and one number.
    /// </summary>
    public bool AddSecRollBar(String szName, double dR){
        IntPtr p_szName;
        p_szName = StringToIntPtr(szName);
        bool ret = m_pManager->AddSecRollBar((char*)p_szName.ToPointer(), dR);
          System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szName);
          return(ret);
    }

    /// <summary>
    /// Name and type strings, five dimensions and nSide, forwarded in parameter order.
    /// </summary>
    public bool AddSecRollLightC(String szName, String szType,
        double dH, double dA, double dB, double dT, double dR, int nSide){
            IntPtr p_szName;
            IntPtr p_szType;
            p_szName = StringToIntPtr(szName);
            p_szType = StringToIntPtr(szType);
            bool ret = m_pManager->AddSecRollLightC(
                (char*)p_szName.ToPointer(), 
                (char*)p_szType.ToPointer(),
                dH, dA, dB, dT, dR, nSide);
          System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szName);
          System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szType);
          return(ret);
        }

    /// <summary>
    /// Converts five strings and passes null as the native method's last argument, which callers
    /// cannot set through this wrapper. nObjectId goes between the object name and the key.
    /// </summary>
    public bool AddExtProp(
        String szIdentifier,
        String szObjectName, int nObjectId,
        String szKey, String szType, String szValue){
            IntPtr p_szIdentifier;
            IntPtr p_szObjectName;
            IntPtr p_szKey;
            IntPtr p_szType;
            IntPtr p_szValue;

            p_szIdentifier = StringToIntPtr(szIdentifier);
            p_szObjectName = StringToIntPtr(szObjectName);
            p_szKey = StringToIntPtr(szKey);
            p_szType = StringToIntPtr(szType);
            p_szValue = StringToIntPtr(szValue);

            bool ret = m_pManager->AddExtProp(
                (char*)p_szIdentifier.ToPointer(),
                (char*)p_szObjectName.ToPointer(), nObjectId,
                (char*)p_szKey.ToPointer(), (char*)p_szType.ToPointer(), 
                (char*)p_szValue.ToPointer(), null);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szIdentifier);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szObjectName);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szKey);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szType);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szValue);
            return(ret);
        }

    /// <summary>
    /// The four AddExtPropValue overloads differ only in the value type. C# picks the overload from
    /// the argument's static type, so a literal 1 goes to the int overload and 1.0 to the double
    /// one. Each passes null as the final native argument.
    /// </summary>
    public bool AddExtPropValue(String szIdentifier,
        String szObjectName, int nObjectId,
        String szKey, bool bValue){
            IntPtr p_szIdentifier;
            IntPtr p_szObjectName;
            IntPtr p_szKey;
            p_szIdentifier = StringToIntPtr(szIdentifier);
            p_szObjectName = StringToIntPtr(szObjectName);
            p_szKey = StringToIntPtr(szKey);

            bool ret = m_pManager->AddExtPropValue((char*)p_szIdentifier.ToPointer(), 
                (char*)p_szObjectName.ToPointer(), nObjectId,
                (char*)p_szKey.ToPointer(), bValue, null);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szIdentifier);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szObjectName);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szKey);
            return(ret);
        }
    /// <summary>
    /// dValue is forwarded without the Double.MinValue remapping that the member adders apply, so
    /// Double.MinValue arrives unchanged.
    /// </summary>
    public bool AddExtPropValue(String szIdentifier,
        String szObjectName, int nObjectId,
        String szKey, double dValue){
            IntPtr p_szIdentifier;
            IntPtr p_szObjectName;
            IntPtr p_szKey;
            
            p_szIdentifier = StringToIntPtr(szIdentifier);
            p_szObjectName = StringToIntPtr(szObjectName);
            p_szKey = StringToIntPtr(szKey);

            bool ret = m_pManager->AddExtPropValue((char*)p_szIdentifier.ToPointer(), 
                (char*)p_szObjectName.ToPointer(), nObjectId,
                (char*)p_szKey.ToPointer(), dValue, null);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szIdentifier);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szObjectName);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szKey);
            return(ret);
        }

    /// <summary>
    /// nValue is forwarded as given. Only the three identifying strings are converted and freed.
    /// </summary>
    public bool AddExtPropValue(
        String szIdentifier,
        String szObjectName, int nObjectId,
        String szKey, int nValue){
            IntPtr p_szIdentifier;
            IntPtr p_szObjectName;
            IntPtr p_szKey;
            p_szIdentifier = StringToIntPtr(szIdentifier);
            p_szObjectName = StringToIntPtr(szObjectName);
            p_szKey = StringToIntPtr(szKey);
            bool ret = m_pManager->AddExtPropValue(
                (char*)p_szIdentifier.ToPointer(), 
                (char*)p_szObjectName.ToPointer(), nObjectId,
                (char*)p_szKey.ToPointer(), nValue, null);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szIdentifier);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szObjectName);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szKey);
            return(ret);  
        }
    /// <summary>
    /// Converts and frees four strings, one more than the other overloads because the value itself
    /// is a string.
    /// </summary>
    public bool AddExtPropValue(String szIdentifier,
        String szObjectName, int nObjectId,
        String szKey, String szValue){
            IntPtr p_szIdentifier;
            IntPtr p_szObjectName;
            IntPtr p_szKey;
            IntPtr p_szValue;
            p_szIdentifier = StringToIntPtr(szIdentifier);
            p_szObjectName = StringToIntPtr(szObjectName);
            p_szKey = StringToIntPtr(szKey);
            p_szValue = StringToIntPtr(szValue);
            bool ret = m_pManager->AddExtPropValue(
                (char*)p_szIdentifier.ToPointer(), 
                (char*)p_szObjectName.ToPointer(), nObjectId,
                (char*)p_szKey.ToPointer(), (char*)p_szValue.ToPointer(), null);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szIdentifier);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szObjectName);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szKey);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szValue);
            return(ret);
        }

    public void RemoveUnReferenceNode()
    {
        // Forwarded without arguments or a return value. Nothing in this wrapper changes as a
        // result.
        m_pManager->RemoveUnReferenceNode();
    }

    /// <summary>
    /// FindSecBeamSを返す。
    /// </summary>
    public int FindSecBeamS(String szName, String szFloor,
       KIND_BEAM_CLI enKindBeam, int nIsCanti){
           // Forwards name, floor and kind text to the native FindSecBeamS. nIsCanti is an int
           // passed through unchanged, and the native int result is returned.
           IntPtr p_SzName;
           IntPtr p_SzFloor;
           IntPtr p_SzKindBeam;
           String szKindBeam = null;

           // NONE is never sent by name, because szKindBeam stays null for it. Every other
           // member is sent as its enum name text, so renaming a KIND_BEAM_CLI member changes the
           // string that native code receives.
           if (enKindBeam != KIND_BEAM_CLI.NONE)
           {
               szKindBeam = enKindBeam.ToString();
           }

           p_SzName = StringToIntPtr(szName);
           p_SzFloor = StringToIntPtr(szFloor);
           // The null kind string for NONE goes through StringToIntPtr like the other strings,
           // and its result is released with FreeHGlobal in the same way.
           p_SzKindBeam = StringToIntPtr(szKindBeam);
    
           // The kind string is the third argument, after floor, with nIsCanti last.
           int ret = m_pManager->FindSecBeamS((char*)p_SzName.ToPointer(), 
               (char*)p_SzFloor.ToPointer(),
               (char*)p_SzKindBeam.ToPointer(),nIsCanti);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(p_SzName);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(p_SzFloor);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(p_SzKindBeam);
            return(ret);
       }

    public int FindSecBraceS(String szName, String szFloor,
       KIND_BRACE_CLI enKindBrace){
           // Same pattern as FindSecBeamS, with KIND_BRACE_CLI and no nIsCanti argument.
           IntPtr p_SzName;
           IntPtr p_SzFloor;
           IntPtr p_SzKindBrace;
            String szKindBrace = null;
           // NONE is handled like KIND_BEAM_CLI.NONE above. Any other KIND_BRACE_CLI member is sent as
           // its name text, so its spelling is part of the native contract.
           if (enKindBrace != KIND_BRACE_CLI.NONE)
           {
                szKindBrace = enKindBrace.ToString();
           }

           p_SzName = StringToIntPtr(szName);
           p_SzFloor = StringToIntPtr(szFloor);
           p_SzKindBrace = StringToIntPtr(szKindBrace);
    
            // Name, floor and kind text go in that order. The native int is returned after all
            // three buffers are freed.
            int ret = m_pManager->FindSecBraceS((char*)p_SzName.ToPointer(), 
               (char*)p_SzFloor.ToPointer(),
               (char*)p_SzKindBrace.ToPointer());
            System.Runtime.InteropServices.Marshal.FreeHGlobal(p_SzName);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(p_SzFloor);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(p_SzKindBrace);
            return(ret);
       }

    public int FindNode(double dX, double dY, double dZ, double dAlw) {

        // dAlw is forwarded as a fourth value to the native four-argument FindNode. No remapping
        // or checks are applied to any of the values.
        return(m_pManager->FindNode(dX, dY, dZ, dAlw));
    }
    public int FindNode(double dX, double dY, double dZ)
    {
        // Calls the native three-argument FindNode. This wrapper supplies no value of its own in
        // place of dAlw.
        return(m_pManager->FindNode(dX, dY, dZ));
    }

    /// <summary>
    /// szKind is converted and freed around the call, while nId and nIdMember pass through
    /// unchanged.
    /// </summary>
    public bool EditNode(int nId, String szKind, int nIdMember){
        IntPtr p_szKind;
        p_szKind = StringToIntPtr(szKind);
        bool ret = m_pManager->EditNode(nId, (char*)p_szKind.ToPointer(), nIdMember);
        System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szKind);
        return(ret);
    }

    /// <summary>
    /// CCalStbExtPropertyが見つからない場合nullを返す 
    /// </summary>
    public CCalStbExtPropertyCLI GetExtProperty(String szObjectName, 
        int nObjectId, String szKey, String szIdentifier)
    {
        // The native arguments come in the order object name, id, key, identifier. AddExtProp puts
        // the identifier first, so copying argument order between the two sends strings to the
        // wrong slots.
        CCalStbExtPropertyCLI ret_ExtPropertyCLI;
        ret_ExtPropertyCLI = null;
        IntPtr p_szObjectName;
        IntPtr p_szKey;
        IntPtr p_szIdentifier;

        CCalStbExtProperty* ret;
        p_szObjectName = StringToIntPtr(szObjectName);
        p_szKey = StringToIntPtr(szKey);
        p_szIdentifier = StringToIntPtr(szIdentifier);
        ret = m_pManager->GetExtProperty((char*)p_szObjectName.ToPointer(), 
            nObjectId, 
            (char*)p_szKey.ToPointer(), 
            (char*)p_szIdentifier.ToPointer());
        // The string buffers are freed before the result is checked; only the returned native
        // pointer is used after this point.
        System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szObjectName);
        System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szKey);
        System.Runtime.InteropServices.Marshal.FreeHGlobal(p_szIdentifier);

        // A new CCalStbExtPropertyCLI wraps the pointer on every successful call, so two lookups
        // of the same property give two distinct wrapper objects.
        if(ret != null){
            ret_ExtPropertyCLI = new CCalStbExtPropertyCLI(ret);
        }
        return ret_ExtPropertyCLI;
    }

    #region STANDARD_DISPOSABLE_PATTERN_IMPLEMENTATION
    /// <summary>implements public pattern</summary>
    protected virtual void Dispose(bool disposing)
    {
        // disposing is true only from Dispose(), which also releases the root wrapper. It is false
        // from the finalizer, which releases only the native manager.
        if(disposing)
        {
            Destructor();
        }
        else
        {
            Finalizer();
        }
    }

    /// <summary>public pattern for Dispose</summary>
    public void Dispose()
    {
        // Teardown runs before SuppressFinalize. Once both complete, the finalizer will not run,
        // so Destructor is the only release of the manager.
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }
    #endregion
}
