namespace TorroZo.Common.Systems;
