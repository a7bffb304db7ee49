/*
 * Numbers ten configuration keys from 0 to 9 with no gaps.
 */
using System;

namespace MiraVex.Sdk
{
    /// <summary>
    /// Kjuni Network Config Type
    /// </summary>
    public enum AncType
    {
        app = 0,
        appId = 1,
        appSec = 2,
        productId = 3,
        publicKey = 4,
        publicSec = 5,
        jpush = 6,
        jpushT = 7,
        yuntaoKey = 8,
        yuntaoSec = 9,
    }
}
