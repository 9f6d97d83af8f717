// TaltaRix.EnvioFTP.cs usa enuTipoLog sem importar Repositorio.Services.Maintenance.Enums.
global using enuTipoLog = Repositorio.Services.Maintenance.Enums.enuTipoLog;
