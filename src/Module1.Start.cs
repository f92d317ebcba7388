internal partial class Module1
{
    /// <summary>
    /// Loading the module runs each translation unit's initializers, as the compiled module's
    /// loader did: the cleanup goes on the atexit list and the native runtime is made ready.
    /// </summary>
    static Module1()
    {
        RegisterStaticCleanup1();
        InitializeModuleState1();
        RegisterStaticCleanup2();
        InitializeModuleState2();
        RegisterStaticCleanup3();
        InitializeModuleState3();
        RegisterStaticCleanup4();
        InitializeModuleState4();
        RegisterStaticCleanup5();
        InitializeModuleState5();
        RegisterStaticCleanup6();
        InitializeModuleState6();
        jkm();
        jko();
        gyi();
        gyk();
        gzw();
        gzy();
        hbq();
        hbs();
        hfx();
        hfz();
    }

    // Each translation unit's cleanup undoes its initialization of the native runtime.
    internal static void hnd() => runtimeInitializations--;

    internal static void hrt() => runtimeInitializations--;

    internal static void hui() => runtimeInitializations--;

    internal static void hyk() => runtimeInitializations--;

    internal static void iad() => runtimeInitializations--;

    internal static void ibu() => runtimeInitializations--;

    internal static void jkn() => runtimeInitializations--;

    internal static void gyj() => runtimeInitializations--;

    internal static void gzx() => runtimeInitializations--;

    internal static void hbr() => runtimeInitializations--;

    internal static void hfy() => runtimeInitializations--;
}
