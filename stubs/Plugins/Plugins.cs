// Stand-ins for Plugin.Connectivity (always connected, as a desktop), Plugin.Permissions (every
// permission granted: a desktop asks for none) and Plugin.Clipboard (the text kept in memory).
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Plugin.Connectivity.Abstractions;
using Plugin.Permissions.Abstractions;

namespace Plugin.Connectivity.Abstractions
{
    public enum ConnectionType { Cellular, WiFi, Desktop, Wimax, Other, Bluetooth }

    public class ConnectivityTypeChangedEventArgs : EventArgs
    {
        public bool IsConnected { get; set; }
        public IEnumerable<ConnectionType> ConnectionTypes { get; set; }
    }

    public interface IConnectivity
    {
        bool IsConnected { get; }
        IEnumerable<ConnectionType> ConnectionTypes { get; }
        event EventHandler<ConnectivityTypeChangedEventArgs> ConnectivityTypeChanged;
    }
}

namespace Plugin.Connectivity
{
    public static class CrossConnectivity
    {
        public static IConnectivity Current { get; } = new Connected();

        private class Connected : IConnectivity
        {
            public bool IsConnected => true;
            public IEnumerable<ConnectionType> ConnectionTypes => new[] { ConnectionType.Desktop };
            public event EventHandler<ConnectivityTypeChangedEventArgs> ConnectivityTypeChanged { add { } remove { } }
        }
    }
}

namespace Plugin.Permissions.Abstractions
{
    public enum PermissionStatus { Denied, Disabled, Granted, Restricted, Unknown }
}

namespace Plugin.Permissions
{
    public abstract class BasePermission
    {
    }

    public class StoragePermission : BasePermission
    {
    }

    public class CameraPermission : BasePermission
    {
    }

    public class PhotosPermission : BasePermission
    {
    }

    public interface IPermissions
    {
        Task<PermissionStatus> CheckPermissionStatusAsync<T>() where T : BasePermission, new();
        Task<PermissionStatus> RequestPermissionAsync<T>() where T : BasePermission, new();
    }

    public static class CrossPermissions
    {
        public static IPermissions Current { get; } = new Granted();

        private class Granted : IPermissions
        {
            public Task<PermissionStatus> CheckPermissionStatusAsync<T>() where T : BasePermission, new() => Task.FromResult(PermissionStatus.Granted);
            public Task<PermissionStatus> RequestPermissionAsync<T>() where T : BasePermission, new() => Task.FromResult(PermissionStatus.Granted);
        }
    }
}

namespace Plugin.Clipboard
{
    public interface IClipboard
    {
        void SetText(string text);
        string GetText();
    }

    public static class CrossClipboard
    {
        public static IClipboard Current { get; } = new MemoryClipboard();

        private class MemoryClipboard : IClipboard
        {
            private string _text;

            public void SetText(string text) { _text = text; }
            public string GetText() => _text;
        }
    }
}
