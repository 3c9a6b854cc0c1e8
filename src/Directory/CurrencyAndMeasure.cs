namespace TorroZo.Common.Directory;
