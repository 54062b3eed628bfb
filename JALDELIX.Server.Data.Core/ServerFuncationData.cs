using System;

namespace ServerFuncation.Data
{
    [Serializable]
    public class IAPersonInfo
    {
    }

    [Serializable]
    public class PackagesIn
    {
    }
}
