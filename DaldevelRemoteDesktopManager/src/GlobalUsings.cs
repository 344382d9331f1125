// ProfilerLevel lives in the Core namespace; files that name it without importing Core see it here.
global using ProfilerLevel = Core.ProfilerLevel;
