// FFCUtility is the old name of 005's TORTELIOUtility (the FFC -> TORTELIO rename is half done): the old name is an
// alias for this project, as in 005.
global using FFCUtility = FensaTix.Utility.TORTELIOUtility;
