/*
 * Checks by reflection that the managed declarations the COM host dispatches through agree with
 * each other. Each _DPhonic_usb method and the Phonic_usbClass method mapped to it must carry the
 * same DispId and parameter types. Phonic_usb must name Phonic_usbClass as its coclass and share
 * _DPhonic_usb's GUID. Each sink method must have an event of the same name with a matching
 * handler signature on both _DPhonic_usbEvents_Event and Phonic_usbClass.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Xunit;

namespace PHONIC_USBLib.Tests
{
    public class DeclarationTests
    {
        /// <summary>
        /// Types are joined by their names, so a by-ref short reads System.Int16&amp; and differs
        /// from a plain System.Int16.
        /// </summary>
        private static string Parameters(MethodInfo method) =>
            string.Join(",", method.GetParameters().Select(parameter => parameter.ParameterType));

        [Fact]
        public void TheDeclarationsTheHostDispatchesByStayInStep()
        {
            var classMap = typeof(Phonic_usbClass).GetInterfaceMap(typeof(_DPhonic_usb));
            for (int i = 0; i < classMap.InterfaceMethods.Length; i++)
            {
                MethodInfo declared = classMap.InterfaceMethods[i], target = classMap.TargetMethods[i];
                // A target method without DispId gives null, which never equals the interface's
                // id, so the test fails.
                Assert.Equal(declared.GetCustomAttribute<DispIdAttribute>().Value, target.GetCustomAttribute<DispIdAttribute>()?.Value);
                Assert.Equal(Parameters(declared), Parameters(target));
            }

            Assert.Equal(typeof(Phonic_usbClass), typeof(Phonic_usb).GetCustomAttribute<CoClassAttribute>().CoClass);
            Assert.Equal(typeof(_DPhonic_usb).GUID, typeof(Phonic_usb).GUID);
            // The test expects creating the coclass to throw PlatformNotSupportedException on the
            // machines it runs on.
            Assert.Throws<PlatformNotSupportedException>(() => new Phonic_usb());

            foreach (var member in typeof(_DPhonic_usbEvents).GetMethods())
            {
                foreach (var type in new[] { typeof(_DPhonic_usbEvents_Event), typeof(Phonic_usbClass) })
                {
                    var handler = type.GetEvent(member.Name)?.EventHandlerType;
                    Assert.True(handler != null, type.Name + " has no event " + member.Name);
                    Assert.Equal(Parameters(member), Parameters(handler.GetMethod("Invoke")));
                }
            }
        }
    }
}
