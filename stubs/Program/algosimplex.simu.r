# Stand-in for the simplex optimisation program of the design engine (see pfim.core.r, which
# the PfimOPT entry file has sourced before this file).

# Simplex (Nelder-Mead) optimisation of the sampling times, and of the proportions of subjects
# when subjects.opt is T.
out.simplex<-function()
{
  design<-pfim.design()
  N0<-pfim.subjects(design)
  nresp<-if (isTRUE(pfim.get("identical.times",F))) 1 else length(design$prot)
  delta<-pfim.get("delta.time",0)
  bounds<-lapply(pfim.letters(),function(R) cbind(pfim.get(paste("lower",R,sep="")),pfim.get(paste("upper",R,sep=""))))
  # the free sampling times: response, group, position
  idx<-do.call(rbind,lapply(1:nresp,function(r) do.call(rbind,lapply(seq_along(design$dose),function(g)
    if (length(design$prot[[r]][[g]])) cbind(r,g,seq_along(design$prot[[r]][[g]]))))))
  t0<-apply(idx,1,function(i) design$prot[[i[1]]][[i[2]]][i[3]])
  width<-sapply(1:nrow(idx),function(i) { b<-bounds[[idx[i,1]]]; if (length(b)) max(b)-min(b) else 1 })
  step<-ifelse(t0>0,t0,width)*pfim.get("simplex.parameter",20)/100/0.1
  subopt<-isTRUE(pfim.get("subjects.opt",F)) && length(design$dose)>1
  G<-length(design$dose)
  make<-function(u)
  {
    times<-t0+(u[seq_along(t0)]-1)*step
    d<-design
    for (i in seq_along(t0)) d$prot[[idx[i,1]]][[idx[i,2]]][idx[i,3]]<-times[i]
    if (nresp==1) d$prot<-rep(d$prot[1],length(d$prot))
    N<-N0
    if (subopt) { w<-exp(c(0,u[length(t0)+seq_len(G-1)]-1)); N<-sum(N0)*w/sum(w) }
    list(design=d,N=N)
  }
  feasible<-function(d)
  {
    for (r in 1:nresp) for (g in seq_along(d$dose))
    {
      x<-d$prot[[r]][[g]]
      if (!length(x)) next
      b<-bounds[[r]]
      if (length(b) && !all(sapply(x,function(v) any(v>=b[,1] & v<=b[,2])))) return(F)
      if (length(x)>1 && min(diff(sort(x)))<delta) return(F)
    }
    T
  }
  count<-0
  crit<-function(u)
  {
    x<-make(u)
    if (!feasible(x$design)) return(Inf)
    value<-tryCatch(pfim.criterion(pfim.population(x$design,x$N)),error=function(e) 0)
    count<<-count+1
    if (isTRUE(pfim.get("iter.print",F)) && count%%25==0) cat("evaluation",count,": criterion",signif(value,6),"\n")
    -value
  }
  u0<-rep(1,length(t0)+if (subopt) G-1 else 0)
  M0<-pfim.population(design)
  res<-optim(u0,crit,method="Nelder-Mead",control=list(maxit=pfim.get("Max.iter",500),reltol=pfim.get("Rctol",1e-6)))
  best<-make(res$par)
  if (-res$value<pfim.criterion(M0)) best<-list(design=design,N=N0)
  best$design$input<-1
  best$design$subjects<-best$N
  M<-pfim.population(best$design,best$N)
  pfim.write(c(pfim.report(design,M0,"Initial design",N0),
    paste("Simplex: ",count," evaluations, convergence code ",res$convergence,sep=""),"",
    pfim.report(best$design,M,"Optimised design",best$N)))
  pfim.graph(best$design)
  list(protocol=lapply(best$design$prot,function(p) lapply(p,signif,6)),subjects=signif(best$N,6),
    criterion=signif(pfim.criterion(M),6))
}
