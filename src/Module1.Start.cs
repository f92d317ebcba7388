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
        RegisterStaticCleanup7();
        InitializeModuleState7();
        RegisterStaticCleanup8();
        InitializeModuleState8();
        RegisterStaticCleanup9();
        InitializeModuleState9();
        RegisterStaticCleanup10();
        InitializeModuleState10();
        RegisterStaticCleanup11();
        InitializeModuleState11();
    }

    // Each translation unit's cleanup undoes its initialization of the native runtime.
    internal static void StaticCleanup1() => runtimeInitializations--;

    internal static void StaticCleanup2() => runtimeInitializations--;

    internal static void StaticCleanup3() => runtimeInitializations--;

    internal static void StaticCleanup4() => runtimeInitializations--;

    internal static void StaticCleanup5() => runtimeInitializations--;

    internal static void StaticCleanup6() => runtimeInitializations--;

    internal static void StaticCleanup7() => runtimeInitializations--;

    internal static void StaticCleanup8() => runtimeInitializations--;

    internal static void StaticCleanup9() => runtimeInitializations--;

    internal static void StaticCleanup10() => runtimeInitializations--;

    internal static void StaticCleanup11() => runtimeInitializations--;
}
